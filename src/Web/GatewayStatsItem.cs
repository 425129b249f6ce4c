namespace Proxy.Entity.Web
{
    /// <summary>
    /// GatewayStatsItem
    /// </summary>
    public class GatewayStatsItem : ProxyWebBase
    {
        /// <summary>
        /// Gets or sets SettingDescription
        /// </summary>
        public string SettingDescription { get; set; }

        /// <summary>
        /// Gets or sets SettingValue
        /// </summary>
        public string SettingValue { get; set; }

        /// <summary>
        /// Gets or sets SettingValue2
        /// </summary>
        public string SettingValue2 { get; set; }

        /// <summary>
        /// Gets or sets SettingSortOrder
        /// </summary>
        public int SettingSortOrder { get; set; }
    }
}
