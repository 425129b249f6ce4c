namespace Proxy.Entity.Web
{
    /// <summary>
    /// Class ProxyLicense.
    /// </summary>
    public class ProxyLicense : ProxyWebBase
    {
        /// <summary>
        /// Gets or sets the license keys.
        /// </summary>
        /// <value>The license keys.</value>
        public ProxyLicenseKeyCollection LicenseKeys { get; set; }

        /// <summary>
        /// Gets or sets the max hosts.
        /// </summary>
        /// <value>The max hosts.</value>
        public string MaxHosts { get; set; }

        /// <summary>
        /// Gets or sets the current hosts.
        /// </summary>
        /// <value>The current hosts.</value>
        public string CurrentHosts { get; set; }

        /// <summary>
        /// Gets or sets the company.
        /// </summary>
        /// <value>The company.</value>
        public string Company { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is fips mode.
        /// </summary>
        /// <value><c>true</c> if this instance is fips mode; otherwise, <c>false</c>.</value>
        public bool IsFIPSMode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the license is valid.
        /// </summary>
        /// <value><c>true</c> if the license is valid; otherwise, <c>false</c>.</value>
        public bool IsLicenseValid { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is trial license.
        /// </summary>
        /// <value><c>true</c> if this instance is trial license; otherwise, <c>false</c>.</value>
        public bool IsTrialLicense { get; set; }

        /// <summary>
        /// Gets or sets the trial expiration.
        /// </summary>
        /// <value>The trial expiration.</value>
        public object TrialExpiration { get; set; }

        /// <summary>
        /// Gets or sets the trial information.
        /// </summary>
        /// <value>The trial information.</value>
        public string TrialInfo { get; set; }

        /// <summary>
        /// Gets or sets the trial information ex.
        /// </summary>
        /// <value>The trial information ex.</value>
        public string TrialInfoEx { get; set; }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName { get; set; }
    }
}
