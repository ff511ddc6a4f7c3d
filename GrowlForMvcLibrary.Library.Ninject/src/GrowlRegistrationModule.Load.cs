/*
 * Binds the Growl services in Ninject: a message cache built by a factory method, plus the
 * recorder, renderer and session wrapper.
 */
using System.Collections.Generic;
using GrowlForMvc.Library.Core;
using GrowlForMvc.Library.Core.Caching;
using GrowlForMvc.Library.Core.Infrastructure;

namespace GrowlForMvcLibrary.Library.Ninject {
	public partial class GrowlRegistrationModule {
		/// <summary>
		/// The same services as the Autofac module registers.
		/// </summary>
		public override void Load() {
			// Resolved by calling CreateGrowlMessageCache, not by constructing a type.
			Bind<IScopedCache<string, IList<IGrowlMessage>>>().ToMethod(CreateGrowlMessageCache);
			Bind<IGrowlRecorder>().To<GrowlRecorder>();
			Bind<IGrowlRenderer>().To<GrowlRenderer>();
			Bind<ISession>().To<SessionWrapper>();
		}
	}
}
