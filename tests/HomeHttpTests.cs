/*
 * HTTP tests of the sample's Home controller. They cover the home and About pages and the
 * POST-only AJAX actions that answer with HTML fragments or JSON. They also check that a GET to a
 * POST-only action is refused.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web.Script.Serialization;
using Xunit;

namespace Tests {
    /// <summary>
    /// Runs against the started app at APP_URL (default http://127.0.0.1:8080/).
    /// </summary>
    public class HomeHttpTests {
        public static HttpClient Client() {
            // Each call builds a new client with its own cookies, so separate calls share no
            // session. Relative paths append to the base because the default address ends in a
            // slash.
            return new HttpClient { BaseAddress = new Uri(Environment.GetEnvironmentVariable("APP_URL") ?? "http://127.0.0.1:8080/") };
        }

        /// <summary>
        /// Posts the pairs form-encoded, with an empty body when none are given. It requires status
        /// 200 and returns the response text.
        /// </summary>
        static string Post(string path, params KeyValuePair<string, string>[] form) {
            HttpResponseMessage response = Client().PostAsync(path, new FormUrlEncodedContent(form)).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void HomePageShowsTheMessage() {
            Assert.Contains("Welcome to ASP.NET MVC!", Client().GetStringAsync("").Result);
        }

        [Fact]
        public void AboutAnswersWithItsView() {
            HttpResponseMessage response = Client().GetAsync("Home/About").Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("<h2>About</h2>", response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void AjaxDemo1ReturnsItsString() {
            Assert.Equal("<h2>This string is from the Home Controller!</h2>", Post("Home/AjaxDemo1"));
        }

        [Fact]
        public void AjaxDemo2EchoesTheParameterEncoded() {
            // The parameter comes back HTML-encoded, so "<b>x" shows as "&lt;b&gt;x". The expected
            // text keeps the space before the closing tag.
            Assert.Equal("<h2>The string you entered was: &lt;b&gt;x </h2>",
                Post("Home/AjaxDemo2", new KeyValuePair<string, string>("param", "<b>x")));
        }

        [Fact]
        public void SimpleJsonDemoReturnsTheTuple() {
            // The tuple is serialized by its property names, so the JSON keys are Item1 and Item2.
            Assert.Equal("{\"Item1\":\"Jane\",\"Item2\":\"Sample\"}", Post("Home/simplejSONDemo"));
        }

        [Fact]
        public void JsonDemoReturnsTheFiftyStates() {
            // Deserializing into dictionaries keeps each row's keys in the order they arrived, so
            // the key order can be compared below.
            var states = new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(Post("Home/jSONDemo"));
            Assert.Equal(50, states.Count);
            Assert.Equal("Delaware", states[0]["name"]);
            Assert.Equal("Hawaii", states[49]["name"]);
            // The keys match the state model's property names and declaration order.
            Assert.Equal(new[] { "order", "datejoined", "name", "abbreviation", "capital" }, states[0].Keys);
        }

        [Fact]
        public void GetToAPostOnlyActionIsRefused() {
            // MVC finds no action that accepts GET under that name, so the request ends in 404
            // rather than 405.
            Assert.Equal(HttpStatusCode.NotFound, Client().GetAsync("Home/AjaxDemo1").Result.StatusCode);
        }
    }
}
