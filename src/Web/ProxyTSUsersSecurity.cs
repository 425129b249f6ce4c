/*
 * Carries one account's permissions on a gateway host station for display: the host key, station
 * and unique id it applies to, the account and its type, the ACE type, and a TSUsersRights object
 * with its display text. All text fields are set by the caller. Only TSUsersAccessMask is derived,
 * read straight from TSUsersRights on each access, so replacing the rights object changes the mask
 * at once.
 */
using System;
using Proxy.Common.Enums;
using Proxy.Entity.Security;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Entity that encapsulates TSUsers Permissions
    /// </summary>
    public class ProxyTSUsersSecurity : ProxyWebBase
    {
        /// <summary>
        /// GatewayHost Key
        /// </summary>
        public string HostKey { get; set; }

        /// <summary>
        /// Station Name
        /// </summary>
        public string StationName { get; set; }

        /// <summary>
        /// Unique Id
        /// </summary>
        public string UniqueId { get; set; }

        /// <summary>
        /// Account Id
        /// </summary>
        public string AccountId { get; set; }

        /// <summary>
        /// Account Name
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// ProxyAccounttype
        /// </summary>
        public ProxyAccountType AccountType { get; set; }

        /// <summary>
        /// Ace Type
        /// </summary>
        public System.Security.AccessControl.AceType AceType { get; set; }
        
        /// <summary>
        /// Ace type display
        /// </summary>
        public string AceTypeText { get; set; }

        /// <summary>
        /// TS Users Rights Display
        /// </summary>
        public string TSUsersRightsDisplay { get; set; }

        /// <summary>
        /// TS Users Rights
        /// </summary>
        public TSUsersRights TSUsersRights { get; set; }

        /// <summary>
        /// Users Access Mask
        /// </summary>
        public int TSUsersAccessMask
        {
            get
            {
                // A null TSUsersRights reads as mask 0, the same value as a rights object whose
                // AccessMask is 0.
                if (TSUsersRights != null)
                    return TSUsersRights.AccessMask;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Is the user allowed to view the TSUsers permissions set 
        /// </summary>
        public bool ViewTSUsersPermissions { get; set; }

        /// <summary>
        /// User is readonly.
        /// </summary>
        public bool IsReadOnly { get; set; }
    }
}
