/*
 * End-to-end checks of growl messages against the running app. One visitor records a message
 * through GrowlDemo/Record and then loads the home page. That page must carry the addon's CSS and
 * script links and a Context URL with a 32-hex id. That id hands back the recorded messages once.
 * A visitor with a different client never sees them.
 */
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Tests {
    public class GrowlHttpTests {
        [Fact]
        public void RecordedMessageReachesTheNextPageOnce() {
            // One HttpClient keeps its own cookie container, so reusing it across the calls below
            // keeps this visitor's session.
            HttpClient visitor = HomeHttpTests.Client();
            visitor.GetAsync("GrowlDemo/Record?title=Saved&message=Your+changes").Result.EnsureSuccessStatusCode();
            string page = visitor.GetStringAsync("").Result;

            Assert.Matches("<link [^>]*href=\"[^\"]*/resource/[^\"]+\\.css\"", page);
            Match script = Regex.Match(page, "<script [^>]*src=\"([^\"]*/resource/[^\"]+\\.js)\"");
            Assert.True(script.Success, page);
            // The leading slash is trimmed so the path is resolved relative to the BaseAddress
            // rather than to the host root.
            Assert.NotEmpty(visitor.GetStringAsync(script.Groups[1].Value.TrimStart('/')).Result);

            string id = Regex.Match(page, "growl/growl/Context\\?id=([0-9a-f]{32})").Groups[1].Value;
            Assert.Equal("[{\"Title\":\"Saved\",\"Message\":\"Your changes\"}]", visitor.GetStringAsync("growl/growl/Context?id=" + id).Result);
            Thread.Sleep(1500);
            // The same id asked a second time gives an empty array, so recorded messages are
            // delivered only once.
            Assert.Equal("[]", visitor.GetStringAsync("growl/growl/Context?id=" + id).Result);
            // Once the messages are consumed, a fresh home page no longer emits the resource
            // links.
            Assert.DoesNotContain("/resource/", visitor.GetStringAsync("").Result);
        }

        [Fact]
        public void NewVisitorGetsNoGrowl() {
            // Each Client() call has its own cookies, so this page comes from a visitor with no
            // session and no recorded message.
            HomeHttpTests.Client().GetAsync("GrowlDemo/Record?title=Saved&message=Your+changes").Result.EnsureSuccessStatusCode();
            string page = HomeHttpTests.Client().GetStringAsync("").Result;
            Assert.DoesNotContain("/resource/", page);
            Assert.DoesNotContain("growl/Context", page);
        }
    }
}
