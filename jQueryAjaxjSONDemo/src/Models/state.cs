namespace jQueryAjaxjSONDemo.Models {
    /// <summary>
    /// One row of the jSONDemo table; the lowercase names are the JSON property names.
    /// </summary>
    public class state {
        public int order { get; set; }
        public string datejoined { get; set; }
        public string name { get; set; }
        public string abbreviation { get; set; }
        public string capital { get; set; }
    }
}
