using System;
using System.Security.AccessControl;
using Proxy.Common.Enums;
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Entity.Security;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Host security
    /// </summary>
    public class ProxyRemoteHostSecurity : ProxyWebBase
    {
        /// <summary>
        /// Gets or sets Host Key
        /// </summary>
        public string HostKey { get; set; }

        /// <summary>
        /// Gets or sets the station name
        /// </summary>
        public string StationName { get; set; }

        /// <summary>
        /// Gets or sets the unique id
        /// </summary>
        public string UniqueId { get; set; }

        /// <summary>
        /// Gets or sets the account id
        /// </summary>
        public string AccountId { get; set; }

        /// <summary>
        /// Gets or sets the account name
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// Gets or sets the account type
        /// </summary>
        public ProxyAccountType AccountType { get; set; }

        /// <summary>
        /// Gets or sets the default ace type
        /// </summary>
        public AceType AceType { get; set; }

        /// <summary>
        /// Gets or sets the AceType text
        /// </summary>
        public string AceTypeText { get; set; }

        /// <summary>
        /// Gets or sets the service rights description
        /// </summary>
        public string ServiceRightsDisplay { get; set; }

        /// <summary>
        /// Gets or sets the admin rights description
        /// </summary>
        public string AdminRightsDisplay { get; set; }

        /// <summary>
        /// Gets or sets the settings rights description
        /// </summary>
        public string SettingsRightsDisplay { get; set; }

        /// <summary>
        /// Gets or sets the host settings rights
        /// </summary>
        public HostSettingsRights HostSettingsRights { get; set; }

        /// <summary>
        /// Gets or sets the host services rights
        /// </summary>
        public HostServiceRights HostServiceRights { get; set; }

        /// <summary>
        /// Gets or sets the host admin rights
        /// </summary>
        public HostAdminRights HostAdminRights { get; set; }

        /// <summary>
        /// Gets the setting access mask
        /// </summary>
        public int SettingsAccesMask
        {
            get
            {
                return this.HostSettingsRights != null ? this.HostSettingsRights.AccessMask : 0;
            }
        }

        /// <summary>
        /// Gets the service access mask
        /// </summary>
        public int ServicesAccesMask
        {
            get
            {
                return this.HostServiceRights != null ? this.HostServiceRights.AccessMask : 0;
            }
        }

        /// <summary>
        /// Gets the host admin access mask
        /// </summary>
        public int AdminAccesMask
        {
            get
            {
                return this.HostAdminRights != null ? this.HostAdminRights.AccessMask : 0;
            }
        }

        /// <summary>
        /// Gets or sets ad value indicated store security collapse
        /// </summary>
        public bool ViewHostAdminPermissions { get; set; }

        /// <summary>
        /// Gets or sets as value indicated Host Service security collapse
        /// </summary>
        public bool ViewHostServicePermissions { get; set; }

        /// <summary>
        /// Gets or sets as value indicated host settings security collapse
        /// </summary>
        public bool ViewHostSettingsPermissions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is inherited
        /// </summary>
        public bool IsInherited { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is read only
        /// </summary>
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the parent id
        /// </summary>
        public Guid? ParentId { get; set; }

        /// <summary>
        /// Gets or sets the parent name
        /// </summary>
        public string ParentName { get; set; }
    }
}
