using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using GrowlForMvc.Library.Core;
#if NINJECT
using Ninject;
using GrowlForMvcLibrary.Library.Ninject;
#else
using Autofac;
using GrowlForMvc.Library.Autofac;
#endif

namespace JavascriptViewResultSample
{
    public partial class MvcApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                "Default",
                "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional }
            );
        }

#if NINJECT
        public static void RegisterContainer()
        {
            IKernel kernel = new StandardKernel(new GrowlRegistrationModule(HttpRuntime.Cache));
            DependencyResolver.SetResolver(kernel.Get, type => new object[0]);
        }
#else
        /// <summary>
        /// Controllers come from the container, resolved in one lifetime scope per request.
        /// </summary>
        public static void RegisterContainer()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new GrowlRegistrationModule(HttpRuntime.Cache));
            builder.RegisterAssemblyTypes(GrowlConfig.ControllerAssemblies.Concat(new[] { typeof(MvcApplication).Assembly }).ToArray())
                .AssignableTo<IController>();
            IContainer container = builder.Build();
            DependencyResolver.SetResolver(
                type => RequestScope(container).ResolveOptional(type),
                type => (IEnumerable<object>)RequestScope(container).Resolve(typeof(IEnumerable<>).MakeGenericType(type)));
        }

        private static ILifetimeScope RequestScope(IContainer container)
        {
            var scope = HttpContext.Current.Items[typeof(ILifetimeScope)] as ILifetimeScope;
            if (scope == null)
            {
                scope = container.BeginLifetimeScope();
                HttpContext.Current.Items[typeof(ILifetimeScope)] = scope;
            }
            return scope;
        }

        protected void Application_EndRequest()
        {
            var scope = HttpContext.Current.Items[typeof(ILifetimeScope)] as IDisposable;
            if (scope != null)
            {
                scope.Dispose();
            }
        }
#endif
    }
}
