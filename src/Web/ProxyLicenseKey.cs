using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Class ProxyLicenseKeys.
    /// </summary>
    public class ProxyLicenseKey : ProxyWebBase
    {

        /// <summary>
        /// Gets or sets the proxy licensekey.
        /// </summary>
        /// <value>The Proxy license key.</value>
        [ScaffoldColumn(false)]
        public string ProxyKeyHash { get; set; }

        /// <summary>
        /// Gets or sets the proxy key.
        /// </summary>
        /// <value>The Proxy key.</value>
        [Required, StringLength(500)]
        [DisplayName("License key")]
        public string ProxyKey { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        [ReadOnly(true)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the expiration.
        /// </summary>
        /// <value>The expiration.</value>
        [ReadOnly(true)]
        [ScaffoldColumn(false)]
        public string Expiration { get; set; }

        /// <summary>
        /// Gets or sets the remove permission.
        /// </summary>
        /// <value>The remove permission.</value>
        [ReadOnly(true)]
        [ScaffoldColumn(false)]
        public string RemovePermission { get; set; }
    }

}
