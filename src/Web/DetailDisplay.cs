namespace Proxy.Entity.Web
{
    /// <summary>
    /// The detail display
    /// </summary>
    public class DetailDisplay : ProxyWebBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether display header
        /// </summary>
        public bool DisplayHeader { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is concurrent license mode
        /// </summary>
        public bool IsConcurrentLicenseMode { get; set; }

        /// <summary>
        /// Gets or sets the header
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// Gets or sets the btn display
        /// </summary>
        public string BtnDisplay { get; set; }

        /// <summary>
        /// Gets or sets the items
        /// </summary>
        public DetailDisplayItemCollection Items { get; set; }
    }
}
