/*
 * Carries product and brand names, a statistics item collection, eight on/off note flags with link
 * text for some of them, and a few URLs.
 */
using Proxy.Entity.Web;

namespace Proxy.Entity.Common
{
    public class BrowserCompatibility
    {
        public string ProductName { get; set; }
        public string BrandName { get; set; }
        public GatewayStatsItemCollection Items { get; set; }
        public bool DisplayNote1 { get; set; }
        public bool DisplayNote2 { get; set; }
        public bool DisplayNote3 { get; set; }
        public bool DisplayNote4 { get; set; }
        public bool DisplayNote5 { get; set; }
        public bool DisplayNote6 { get; set; }
        public bool DisplayNote7 { get; set; }
        public bool DisplayNote8 { get; set; }
        /// <summary>
        /// Link properties exist only for notes 3, 4, 5, 7 and 8; notes 1, 2 and 6 have just a
        /// flag.
        /// </summary>
        public string DisplayNote3Link { get; set; }
        public string DisplayNote4Link { get; set; }
        public string DisplayNote5Link { get; set; }
        public string DisplayNote7Link { get; set; }
        public string DisplayNote8Link { get; set; }
        /// <summary>
        /// A string, unlike the boolean note flags above.
        /// </summary>
        public string DisplayFieldset { get; set; }
        public bool ClickOnceReady { get; set; }
        public string ClearCacheUrl { get; set; }
        public string RemotePrintingUrl { get; set; }
    }
}
