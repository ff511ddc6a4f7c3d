/*
 * Resolves the growl services through GrowlRegistrationModule on a StandardKernel built over
 * HttpRuntime.Cache. The tests check that the message cache writes into that same cache and that
 * the renderer reads from it. They also check that FuncProvider yields a factory that resolves
 * anew on each call.
 */
using System;
using System.Collections.Generic;
using System.Web;
using GrowlForMvc.Library.Core;
using GrowlForMvc.Library.Core.Caching;
using GrowlForMvcLibrary.Library.Ninject;
using Ninject;
using Ninject.Activation;
using Xunit;

namespace Tests {
    public class NinjectTests {
        /// <summary>
        /// A settable IContext so FuncProvider.Create can be given this test's kernel directly.
        /// </summary>
        class KernelContext : IContext {
            public IKernel Kernel { get; set; }
        }

        readonly IKernel _kernel = new StandardKernel(new GrowlRegistrationModule(HttpRuntime.Cache));

        [Fact]
        public void ModuleGivesTheRendererOverAMessageCacheOfTheGivenCache() {
            var cache = Assert.IsType<GrowlMessageCache>(_kernel.Get(typeof(IScopedCache<string, IList<IGrowlMessage>>)));
            var messages = new List<IGrowlMessage> { new GrowlMessage("t", "m") };
            cache.Add("ninject", messages);
            // The list stored through the message cache is the very object found in
            // HttpRuntime.Cache under the same key.
            Assert.Same(messages, HttpRuntime.Cache["ninject"]);
            // A renderer from the kernel reads that same entry back by key. The read consumes the
            // entry.
            Assert.Same(messages, Assert.IsType<GrowlRenderer>(_kernel.Get(typeof(IGrowlRenderer))).GetMessages("ninject"));
        }

        [Fact]
        public void FuncProviderResolvesAFreshInstanceOnEachCall() {
            // Create returns a delegate, so the result is cast to Func<GrowlRenderer>. Each call
            // of that delegate resolves through the kernel, giving two distinct instances.
            var create = (Func<GrowlRenderer>)new FuncProvider<GrowlRenderer>().Create(new KernelContext { Kernel = _kernel });
            GrowlRenderer first = create();
            Assert.NotNull(first);
            Assert.NotSame(first, create());
        }
    }
}
