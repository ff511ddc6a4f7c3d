/*
 * Unit tests of the growl core and its two addons, run in-process. GrowlMessageCache wraps the
 * process-wide HttpRuntime.Cache. GrowlRecorder keeps the cache key in an ISession, backed here by
 * an in-memory dictionary. GrowlRenderer reads messages back by that key. The area registrations
 * must map their routes and set the static GrowlAddon.Current and
 * GrowlConfig.ControllerAssemblies. Cache entries and that static state outlive a single test,
 * while xUnit builds a new instance, and so a new empty Session, for each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using GrowlForMvc.Addon.BlockUi;
using GrowlForMvc.Addon.BlockUi.Controllers;
using GrowlForMvc.Addon.JGrowl;
using GrowlForMvc.Addon.JGrowl.Controllers;
using GrowlForMvc.Library.Core;
using GrowlForMvc.Library.Core.Caching;
using GrowlForMvc.Library.Core.Infrastructure;
using Xunit;

namespace Tests {
    public class GrowlTests {
        public class Session : ISession {
            public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
            /// <summary>
            /// A missing key gives null, which the recorder sees as no stored id.
            /// </summary>
            public string GetStringValue(string key) { string value; return Values.TryGetValue(key, out value) ? value : null; }
            public void SetStringValue(string key, string sessionValue) { Values[key] = sessionValue; }
        }

        readonly GrowlMessageCache _cache = new GrowlMessageCache(HttpRuntime.Cache);
        readonly Session _session = new Session();

        [Fact]
        public void ReadingTheCacheConsumesTheEntry() {
            _cache.Add("entry", new List<IGrowlMessage> { new GrowlMessage("t", "m") });
            // The first read returns the one-item list and the second gives null, so reading an
            // entry removes it from the cache.
            Assert.Single(_cache["entry"]);
            Assert.Null(_cache["entry"]);
        }

        [Fact]
        public void RecorderKeepsItsMessagesInTheCacheUnderTheSessionId() {
            var recorder = new GrowlRecorder(_cache, _session);
            Assert.False(recorder.IsPopulated);
            recorder.AddMessage(new GrowlMessage("one", "1"));
            recorder.AddMessage(new GrowlMessage("two", "2"));
            Assert.True(recorder.IsPopulated);
            // After the first AddMessage the session holds the recorder's CacheId under
            // GrowlStateId, which is how a later request finds the messages.
            Assert.Equal(recorder.CacheId, _session.Values[GrowlRecorder.GrowlStateId]);

            // A second recorder over the same session picks up the stored id, and the renderer
            // returns both titles in the order they were added.
            var restored = new GrowlRecorder(_cache, _session);
            Assert.Equal(recorder.CacheId, restored.CacheId);
            Assert.Equal(new[] { "one", "two" }, new GrowlRenderer(_cache).GetMessages(restored.CacheId).Select(m => m.Title));
        }

        [Fact]
        public void RecorderClearsAnIdWhoseEntryIsGone() {
            new GrowlRecorder(_cache, _session).AddMessage(new GrowlMessage("t", "m"));
            // This read itself consumes the entry, so the next recorder finds an id with nothing
            // behind it.
            Assert.NotNull(_cache[_session.Values[GrowlRecorder.GrowlStateId]]);
            Assert.False(new GrowlRecorder(_cache, _session).IsPopulated);
            // The key stays in the dictionary with a null value, showing the recorder overwrites
            // the id rather than removing it.
            Assert.Null(_session.Values[GrowlRecorder.GrowlStateId]);
        }

        [Fact]
        public void RecorderRefusesNull() {
            Assert.Throws<ArgumentNullException>(() => new GrowlRecorder(_cache, _session).AddMessage(null));
        }

        [Fact]
        public void RendererGivesAnEmptyListForAnUnknownOrConsumedId() {
            var renderer = new GrowlRenderer(_cache);
            // An unknown id gives an empty list rather than null, and so does an id whose entry
            // was already read once.
            Assert.Empty(renderer.GetMessages("unknown"));
            _cache.Add("consumed", new List<IGrowlMessage> { new GrowlMessage("t", "m") });
            Assert.Single(renderer.GetMessages("consumed"));
            Assert.Empty(renderer.GetMessages("consumed"));
        }

        /// <summary>
        /// Runs RegisterArea into a fresh RouteCollection. It then checks that registration made
        /// GrowlAddon.Current an instance of the GrowlAddonConfig type from the registration's own
        /// namespace and assembly. It also checks that the registration added that assembly to
        /// GrowlConfig.ControllerAssemblies.
        /// </summary>
        public static RouteCollection Register(AreaRegistration registration) {
            var routes = new RouteCollection();
            registration.RegisterArea(new AreaRegistrationContext(registration.AreaName, routes));
            Assert.IsType(registration.GetType().Assembly.GetType(registration.GetType().Namespace + ".GrowlAddonConfig"), GrowlAddon.Current);
            Assert.Contains(registration.GetType().Assembly, GrowlConfig.ControllerAssemblies);
            return routes;
        }

        [Fact]
        public void BlockUiRegistrationMapsItsRoutesAndBecomesTheAddon() {
            RouteCollection routes = Register(new BlockUiAreaRegistration());
            // The resource route is mapped first and named ResourceRoute, ahead of the area's
            // controller/action route, both under the area's own prefix.
            Assert.Equal("blockUIGrowl/resource/{resourceName}", ((Route)routes[0]).Url);
            Assert.Same(routes["ResourceRoute"], routes[0]);
            Assert.Equal("blockUIGrowl/{controller}/{action}", ((Route)routes[1]).Url);
        }

        [Fact]
        public void BlockUiLinksAreEmptyWhenNothingWaits() {
            // A recorder over an empty session is not populated, so both link actions return empty
            // content and no CSS or script is emitted.
            var controller = new BlockUiLinkController(new GrowlRecorder(_cache, _session));
            Assert.Equal("", ((ContentResult)controller.CssLinks()).Content);
            Assert.Equal("", ((ContentResult)controller.JavascriptLinks()).Content);
        }

        [Fact]
        public void JGrowlRegistrationMapsItsRoutesAndBecomesTheAddon() {
            RouteCollection routes = Register(new JGrowlAreaRegistration());
            Assert.Equal("jGrowl/resource/{resourceName}", ((Route)routes[0]).Url);
            Assert.Same(routes["ResourceRoute"], routes[0]);
            Assert.Equal("jGrowl/{controller}/{action}", ((Route)routes[1]).Url);
        }

        [Fact]
        public void JGrowlLinksAreEmptyWhenNothingWaits() {
            // The jGrowl controller names its CSS action Css, unlike BlockUi's CssLinks, but
            // behaves the same when nothing waits.
            var controller = new JGrowlLinkController(new GrowlRecorder(_cache, _session));
            Assert.Equal("", ((ContentResult)controller.Css()).Content);
            Assert.Equal("", ((ContentResult)controller.JavascriptLinks()).Content);
        }
    }
}
