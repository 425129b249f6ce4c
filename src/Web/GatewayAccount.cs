using Proxy.Common.Enums;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Account with extended properties
    /// </summary>
    public class GatewayAccount : ProxyAccount
    {
        /// <summary>
        /// Gets ths AccountType as string
        /// </summary>
        public string AccountTypeString
        {
            get { return base.GetAccountTypeDisplay(this.AccountType); }
        }

        /// <summary>
        /// Gets or sets HasSecurity
        /// </summary>
        public bool HasSecurity { get; set; }

        /// <summary>
        /// Gets or sets DateTimeFormat
        /// </summary>
        public string DateTimeFormat { get; set; }

        /// <summary>
        /// Gets LastLoginDisplay
        /// </summary>
        public string LastLoginDisplay
        {
            get
            {
                return this.LastLogin != null ? ProxyUtils.ToDateTimeString(this.LastLogin.Value, this.DateTimeFormat) : string.Empty;
            }
        }

        /// <summary>
        /// A escaped (;) display name seperated by ; for workstation operations
        /// </summary>
        public string DisplayNameEscaped
        {
            get { return ProxyUtils.EscapeString(this.DisplayName); }
        }
    }
}
