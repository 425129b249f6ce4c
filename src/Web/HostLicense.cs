using System;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Class HostLicense.
    /// </summary>
    /// <seealso cref="Proxy.Entity.Web.ProxyLicense" />
    public class HostLicense : ProxyLicense
    {
        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        public string Version { get; set; }
    }
}
