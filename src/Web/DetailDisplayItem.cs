namespace Proxy.Entity.Web
{
    public class DetailDisplayItem : ProxyWebBase
    {
        /// <summary>
        /// Gets or sets the setting description
        /// </summary>
        public string SettingDescription { get; set; }

        /// <summary>
        /// Gets or sets the setting value
        /// </summary>
        public string SettingValue { get; set; }

        /// <summary>
        /// Gets or sets the setting sort order
        /// </summary>
        public int SettingSortOrder { get; set; }
    }
}
