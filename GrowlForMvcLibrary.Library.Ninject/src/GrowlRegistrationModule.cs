/*
 * Ninject module that holds an ASP.NET Cache and builds scoped caches of growl message lists,
 * keyed by string, on top of it.
 */
using System.Collections.Generic;
using System.Web.Caching;
using GrowlForMvc.Library.Core;
using GrowlForMvc.Library.Core.Caching;
using Ninject.Modules;

namespace GrowlForMvcLibrary.Library.Ninject {
	public partial class GrowlRegistrationModule : NinjectModule {
		private readonly Cache _cache;

		public GrowlRegistrationModule(Cache cache) {
			_cache = cache;
		}

		/// <summary>
		/// Returns a new GrowlMessageCache on each call, all wrapping the same Cache.
		/// </summary>
		private IScopedCache<string, IList<IGrowlMessage>> CreateGrowlMessageCache(global::Ninject.Activation.IContext ctx) {
			return new GrowlMessageCache(_cache);
		}
	}
}
