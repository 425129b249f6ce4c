using System;
using Proxy.Common.Enums;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Defines a proxy account.
    /// </summary>
    public class ProxyAccount : ProxyWebBase
    {
        #region Private Fields

        private DateTime? _lastlogin;

        #endregion

        /// <summary>
        /// Gets or sets the identity id.
        /// </summary>
        public int IdentityId { get; set; }
        /// <summary>
        /// Gets or sets the acccount id.
        /// </summary>
        public string AccountId { get; set; }
        /// <summary>
        /// Gets or sets the account name.
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// Gets or sets the account authority.
        /// </summary>
        public string AccountAuthority { get; set; }
        /// <summary>
        /// Gets or sets the account type.
        /// </summary>
        public ProxyAccountType AccountType { get; set; }
        /// <summary>
        /// Gets or sets the last login.
        /// </summary>
        public DateTime? LastLogin
        {
            get { return _lastlogin; }
            set { if (!value.HasValue || value.Value.Year < 1602)
                      _lastlogin = null;
                  else
                      _lastlogin = value;}
        }
        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        public string EmailAddress { get; set; }
        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// Gets or sets the account image.
        /// </summary>
        public string AccountImage { get; set; }
    }
}
