/*
 * Static library settings. One is a list of controller assemblies, seeded with the assemblies of
 * GrowlController and MvcContrib's EmbeddedResourceController, and callers may add more. The other
 * is the cache lifetime in minutes that GrowlMessageCache uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrowlForMvc.Library.Core.Growl.Controllers;
using MvcContrib.PortableAreas;
using System.Reflection;

namespace GrowlForMvc.Library.Core
{
    public class GrowlConfig
    {
        private static readonly IList< Assembly > _controllerAssemblies;
        private static int _cacheTimeInMinutes = 2;

        static GrowlConfig()
        {
            _controllerAssemblies = new List< Assembly >();
            _controllerAssemblies.Add( Assembly.GetAssembly( typeof( GrowlController) ) );
            _controllerAssemblies.Add( Assembly.GetAssembly( typeof( EmbeddedResourceController) ) );
        }

        public static void AddAssembly( Assembly assembly )
        {
            // Null is rejected but duplicates are not checked, so adding an assembly twice lists
            // it twice.
            if( assembly == null )
            {
                throw new ArgumentNullException("assembly");
            }
            _controllerAssemblies.Add( assembly );
        }

        #region static accessors

        public static Assembly[] ControllerAssemblies
        {
            get
            {
                // ToArray returns a copy, so callers cannot change the registered list through the
                // array.
                return _controllerAssemblies.ToArray();
            }
        }

        public static int CacheTimeInMinutes
        {
            get
            {
                return _cacheTimeInMinutes;
            }

            // The value is not validated, and GrowlMessageCache reads it on each Add, so a change
            // applies only to entries added after it.
            set
            {
                _cacheTimeInMinutes = value;
            }
        }

        #endregion
    }
}
