// Stand-in for MvcContrib's portable areas, which no registry serves here: only what this program
// calls. An area's embedded views answer at ~/Areas/{AreaName}/Views/..., its other embedded files
// through EmbeddedResourceController.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Caching;
using System.Web.Hosting;
using System.Web.Mvc;

namespace MvcContrib.PortableAreas
{
    public interface IApplicationBus
    {
    }

    public abstract class PortableAreaRegistration : AreaRegistration
    {
        private static readonly Dictionary<string, Assembly> _areaAssemblies = new Dictionary<string, Assembly>(StringComparer.OrdinalIgnoreCase);

        public override void RegisterArea(AreaRegistrationContext context)
        {
            // This stub passes a null bus to the two-argument overload, whereas MvcContrib passes
            // its application bus instance.
            RegisterArea(context, null);
        }

        public abstract void RegisterArea(AreaRegistrationContext context, IApplicationBus bus);

        public void RegisterAreaEmbeddedResources()
        {
            if (_areaAssemblies.Count == 0 && HostingEnvironment.IsHosted)
            {
                HostingEnvironment.RegisterVirtualPathProvider(new EmbeddedViewPathProvider());
            }
            _areaAssemblies[AreaName] = GetType().Assembly;
        }

        /// <summary>
        /// Opens the area's embedded file whose resource name ends with the dotted path, or gives
        /// null.
        /// </summary>
        internal static Stream OpenResource(string areaName, string path)
        {
            Assembly assembly;
            if (areaName == null || path == null || !_areaAssemblies.TryGetValue(areaName, out assembly))
            {
                return null;
            }
            string name = assembly.GetManifestResourceNames().FirstOrDefault(n =>
                n.Equals(path, StringComparison.OrdinalIgnoreCase) || n.EndsWith("." + path, StringComparison.OrdinalIgnoreCase));
            return name == null ? null : assembly.GetManifestResourceStream(name);
        }
    }

    internal class EmbeddedViewPathProvider : VirtualPathProvider
    {
        internal static Stream Open(string virtualPath)
        {
            string[] parts = VirtualPathUtility.ToAppRelative(virtualPath).Split('/');
            if (parts.Length < 5 || !parts[1].Equals("Areas", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return PortableAreaRegistration.OpenResource(parts[2], string.Join(".", parts, 3, parts.Length - 3));
        }

        public override bool FileExists(string virtualPath)
        {
            using (Stream stream = Open(virtualPath))
            {
                return stream != null || Previous.FileExists(virtualPath);
            }
        }

        public override VirtualFile GetFile(string virtualPath)
        {
            using (Stream stream = Open(virtualPath))
            {
                return stream != null ? new EmbeddedFile(virtualPath) : Previous.GetFile(virtualPath);
            }
        }

        public override CacheDependency GetCacheDependency(string virtualPath, System.Collections.IEnumerable virtualPathDependencies, DateTime utcStart)
        {
            using (Stream stream = Open(virtualPath))
            {
                return stream != null ? null : Previous.GetCacheDependency(virtualPath, virtualPathDependencies, utcStart);
            }
        }

        private class EmbeddedFile : VirtualFile
        {
            public EmbeddedFile(string virtualPath)
                : base(virtualPath)
            {
            }

            public override Stream Open()
            {
                return EmbeddedViewPathProvider.Open(VirtualPath);
            }
        }
    }
}
