namespace Proxy.Entity.Web
{
    /// <summary>
    /// HostPermissionText
    /// </summary>
    public class HostPermissionText : AccountPermissionText
    {
        /// <summary>
        /// Gets or sets StationName
        /// </summary>
        public string StationName { get; set; }

        /// <summary>
        /// Gets or sets HostPermission
        /// </summary>
        public string HostPermission { get; set; }

        /// <summary>
        /// Gets or sets SessionPermission
        /// </summary>
        public string SessionPermission { get; set; }
    }
}
