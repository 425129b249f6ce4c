using Security = Proxy.Entity.Security;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Gateway Permission Text
    /// </summary>
    public class GatewayPermissionText : AccountPermissionText
    {
        /// <summary>
        /// Gets or sets the data permissions
        /// </summary>
        public string DataPermission { get; set; }

        /// <summary>
        /// Gets or sets the settings permissions
        /// </summary>
        public string SettingsPermission { get; set; }

        /// <summary>
        /// Gets or sets the operation permissions
        /// </summary>
        public string OperationsPermission { get; set; }
    }
}
