using Autofac;
using GrowlForMvc.Library.Core;
using GrowlForMvc.Library.Core.Caching;
using GrowlForMvc.Library.Core.Infrastructure;

namespace GrowlForMvc.Library.Autofac
{
	/// <summary>
	/// This module chooses defaults.  If you're using an alternative IOC, you can make your own
	/// registrations for the same services.  It's a pretty simple class.
	/// </summary>
	public class GrowlRegistrationModule : Module
	{
		private System.Web.Caching.Cache _cache;
		/// <summary>
		/// The cache is captured here because Load runs later, when the module is registered with a
		/// container builder.
		/// </summary>
		public GrowlRegistrationModule(System.Web.Caching.Cache cache)
		{
			_cache = cache;
		}

		protected override void Load(ContainerBuilder builder)
		{
			// The lambda runs once per lifetime scope, so each scope gets its own GrowlMessageCache, but
			// every one wraps the same web cache passed to the constructor.
			builder.Register<IScopedCache<string, System.Collections.Generic.IList<IGrowlMessage>>>(context => new GrowlMessageCache(_cache))
				.InstancePerLifetimeScope();
			// Recorder, renderer and session wrapper are each shared within one lifetime scope.
			builder.RegisterType<GrowlRecorder>()
				.As<IGrowlRecorder>()
				.InstancePerLifetimeScope();
			builder.RegisterType<GrowlRenderer>()
				.As<IGrowlRenderer>()
				.InstancePerLifetimeScope();
			builder.RegisterType<SessionWrapper>()
				.As<ISession>()
				.InstancePerLifetimeScope();
		}
	}
}
