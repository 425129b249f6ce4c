namespace Proxy.Entity.Web
{
    /// <summary>
    /// GroupPermissionText
    /// </summary>
    public class GroupPermissionText : AccountPermissionText
    {
        /// <summary>
        /// Gets or sets GroupName
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// Gets or sets GroupPermission
        /// </summary>
        public string GroupPermission { get; set; }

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
