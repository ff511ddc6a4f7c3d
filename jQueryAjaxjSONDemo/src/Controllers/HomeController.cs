/*
 * Serves the site's two pages and four POST-only endpoints that a client calls by Ajax. Two
 * endpoints return raw HTML strings to place in the page, and two return JSON data for building
 * tables. The endpoints keep no state and share nothing: each builds its reply fresh on every
 * call, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using jQueryAjaxjSONDemo.Models;

namespace jQueryAjaxjSONDemo.Controllers {
    /// <summary>
    /// Unhandled exceptions from any action here go to the MVC error handling this attribute
    /// enables, which shows the shared Error view when custom errors are turned on.
    /// </summary>
    [HandleError]
    public class HomeController : Controller {

        /// <summary>
        /// Index and About take no input; View() with no name picks the view that matches the
        /// action name.
        /// </summary>
        public ActionResult Index() {
            // The view reads this text back under the same key, Message, so renaming the key on
            // one side only leaves the greeting empty.
            ViewData["Message"] = "Welcome to ASP.NET MVC!";
            return View();
        }

        /// <summary>
        /// Like Index, returns the view matching the action name, here About, with no model or view
        /// data.
        /// </summary>
        public ActionResult About() {
            return View();
        }

        // demo 1 - simple string
        [HttpPost]
        public string AjaxDemo1() {
            // MVC wraps a string return value as plain content and sends it as-is, so the client
            // receives literal markup it can place in the page. No encoding is needed because
            // nothing in the string comes from the request.
            return "<h2>This string is from the Home Controller!</h2>";
        }

        //demo 2 - echo back a parameter
        [HttpPost]
        [ValidateInput(false)]
        public string AjaxDemo2(string param) {
            // Encoding makes posted markup show as text, e.g. "<b>" becomes "&lt;b&gt;". A missing
            // param encodes to null, and the concatenation then leaves an empty gap.
            return "<h2>The string you entered was: " + HttpUtility.HtmlEncode(param) + " </h2>";
        }

        //demo 3 - a simple JSON - return a two part string to build a table
        [HttpPost]
        public JsonResult simplejSONDemo() {
            // A two-value Tuple serializes as an object built from its public properties, so the
            // client gets {"Item1":"Jane","Item2":"Sample"} and must read those member names.
            Tuple<string, string> test;
            test = new Tuple<string, string>("Jane", "Sample");
            // Json with no request behavior refuses GET requests, which agrees with the HttpPost
            // restriction. Calling this action by GET would need JsonRequestBehavior.AllowGet.
            return Json(test);
        }

        //demo 4 - return a state object (list) to build a table
        [HttpPost]
        public JsonResult jSONDemo() {
            // Builds fifty records numbered 1 to 50 by the order field. Nothing sorts the list, so
            // the order of the Add calls, not the order field, decides the sequence of the JSON
            // array.
            List<state> test = new List<state>();
            // datejoined is kept as a month/day/year string, so it reaches the client exactly as
            // typed, with no date conversion by the serializer. For example, this record
            // serializes as {"order":1,"datejoined":"12/7/1787","name":"Delaware",...}, with keys
            // named after the members of state.
            test.Add(new state { order = 1, datejoined = "12/7/1787", name = "Delaware", abbreviation = "DE", capital = "Dover" });
            test.Add(new state { order = 2, datejoined = "12/2/1787", name = "Pennsylvania", abbreviation = "PA", capital = "Harrisburg" });
            test.Add(new state { order = 3, datejoined = "12/8/1787", name = "New Jersey", abbreviation = "NJ", capital = "Trenton" });
            test.Add(new state { order = 4, datejoined = "1/2/1788", name = "Georgia", abbreviation = "GA", capital = "Atlanta" });
            test.Add(new state { order = 5, datejoined = "1/9/1788", name = "Connecticut", abbreviation = "CT", capital = "Hartford" });
            test.Add(new state { order = 6, datejoined = "2/6/1788", name = "Massachusetts", abbreviation = "MA", capital = "Boston" });
            test.Add(new state { order = 7, datejoined = "4/8/1788", name = "Maryland", abbreviation = "MD", capital = "Annapolis" });
            test.Add(new state { order = 8, datejoined = "5/3/1788", name = "South Carolina", abbreviation = "SC", capital = "Columbia" });
            test.Add(new state { order = 9, datejoined = "6/1/1788", name = "New Hampshire", abbreviation = "NH", capital = "Concord" });
            test.Add(new state { order = 10, datejoined = "6/5/1788", name = "Virginia", abbreviation = "VA", capital = "Richmond" });
            test.Add(new state { order = 11, datejoined = "7/5/1788", name = "New York", abbreviation = "NY", capital = "Albany" });
            test.Add(new state { order = 12, datejoined = "11/1/1789", name = "North Carolina", abbreviation = "NC", capital = "Raleigh" });
            test.Add(new state { order = 13, datejoined = "5/9/1790", name = "Rhode Island", abbreviation = "RI", capital = "Providence" });
            test.Add(new state { order = 14, datejoined = "3/4/1791", name = "Vermont", abbreviation = "VT", capital = "Montpelier" });
            test.Add(new state { order = 15, datejoined = "6/1/1792", name = "Kentucky", abbreviation = "KY", capital = "Frankfort" });
            test.Add(new state { order = 16, datejoined = "6/1/1796", name = "Tennessee", abbreviation = "TN", capital = "Nashville" });
            test.Add(new state { order = 17, datejoined = "3/1/1803", name = "Ohio", abbreviation = "OH", capital = "Columbus" });
            test.Add(new state { order = 18, datejoined = "4/30/1812", name = "Louisiana", abbreviation = "LA", capital = "Baton Rouge" });
            test.Add(new state { order = 19, datejoined = "12/1/1816", name = "Indiana", abbreviation = "IN", capital = "Indianapolis" });
            test.Add(new state { order = 20, datejoined = "12/10/1817", name = "Mississippi", abbreviation = "MS", capital = "Jackson" });
            test.Add(new state { order = 21, datejoined = "12/3/1818", name = "Illinois", abbreviation = "IL", capital = "Springfield" });
            test.Add(new state { order = 22, datejoined = "12/4/1819", name = "Alabama", abbreviation = "AL", capital = "Montgomery" });
            test.Add(new state { order = 23, datejoined = "3/5/1820", name = "Maine", abbreviation = "ME", capital = "Augusta" });
            test.Add(new state { order = 24, datejoined = "8/10/1821", name = "Missouri", abbreviation = "MO", capital = "Jefferson City" });
            test.Add(new state { order = 25, datejoined = "6/5/1836", name = "Arkansas", abbreviation = "AR", capital = "Little Rock" });
            test.Add(new state { order = 26, datejoined = "6/6/1837", name = "Michigan", abbreviation = "MI", capital = "Lansing" });
            test.Add(new state { order = 27, datejoined = "3/3/1845", name = "Florida", abbreviation = "FL", capital = "Tallahassee" });
            test.Add(new state { order = 28, datejoined = "12/9/1845", name = "Texas", abbreviation = "TX", capital = "Austin" });
            test.Add(new state { order = 29, datejoined = "12/8/1846", name = "Iowa", abbreviation = "IA", capital = "Des Moine" });
            test.Add(new state { order = 30, datejoined = "5/9/1848", name = "Wisconsin", abbreviation = "WI", capital = "Madison" });
            test.Add(new state { order = 31, datejoined = "9/9/1850", name = "California", abbreviation = "CA", capital = "Sacramento" });
            test.Add(new state { order = 32, datejoined = "5/1/1858", name = "Minnesota", abbreviation = "MN", capital = "St. Paul" });
            test.Add(new state { order = 33, datejoined = "2/4/1859", name = "Oregon", abbreviation = "OR", capital = "Salem" });
            test.Add(new state { order = 34, datejoined = "1/9/1861", name = "Kansas", abbreviation = "KS", capital = "Topeka" });
            test.Add(new state { order = 35, datejoined = "6/20/1863", name = "West Virginia", abbreviation = "WV", capital = "Charleston" });
            test.Add(new state { order = 36, datejoined = "10/1/1864", name = "Nevada", abbreviation = "NV", capital = "Carson City" });
            test.Add(new state { order = 37, datejoined = "3/1/1867", name = "Nebraska", abbreviation = "NE", capital = "Lincoln" });
            test.Add(new state { order = 38, datejoined = "8/1/1876", name = "Colorado", abbreviation = "CO", capital = "Denver" });
            test.Add(new state { order = 39, datejoined = "11/2/1889", name = "North Dakota", abbreviation = "ND", capital = "Bismarck" });
            test.Add(new state { order = 40, datejoined = "11/2/1889", name = "South Dakota", abbreviation = "SD", capital = "Pierre" });
            test.Add(new state { order = 41, datejoined = "11/8/1889", name = "Montana", abbreviation = "MT", capital = "Helena" });
            test.Add(new state { order = 42, datejoined = "11/1/1889", name = "Washington", abbreviation = "WA", capital = "Olympia" });
            test.Add(new state { order = 43, datejoined = "7/3/1890", name = "Idaho", abbreviation = "ID", capital = "Boise" });
            test.Add(new state { order = 44, datejoined = "7/10/1890", name = "Wyoming", abbreviation = "WY", capital = "Cheyenne" });
            test.Add(new state { order = 45, datejoined = "1/4/1896", name = "Utah", abbreviation = "UT", capital = "Salt Lake City" });
            test.Add(new state { order = 46, datejoined = "11/6/1907", name = "Oklahoma", abbreviation = "OK", capital = "Oklahoma City" });
            test.Add(new state { order = 47, datejoined = "1/6/1912", name = "New Mexico", abbreviation = "NM", capital = "Santa Fe" });
            test.Add(new state { order = 48, datejoined = "2/4/1912", name = "Arizona", abbreviation = "AZ", capital = "Phoenix" });
            test.Add(new state { order = 49, datejoined = "1/3/1959", name = "Alaska", abbreviation = "AK", capital = "Juneau" });
            test.Add(new state { order = 50, datejoined = "8/20/1959", name = "Hawaii", abbreviation = "HI", capital = "Honolulu" });
            // Sends the whole list as one JSON array of 50 objects, one element per record.
            return Json(test);
        }
    }
}
