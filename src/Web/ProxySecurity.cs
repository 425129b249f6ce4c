/*
 * Carries one account's security entry for display in the web console: the identity number, the
 * account id string that names the account, the display name and authority, the account type and
 * the ACE type. AccountTypeDisplay is computed from AccountType. AceTypeText is a plain property
 * the caller must fill, unlike in AccountPermissionText, where it is derived from AceType.
 * IsReadOnly and IsRecordingSupported are flags the caller sets.
 */
using System;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Class that encapsulates Proxy security
    /// The security object from the proxy server will be converted to this object to be
    /// displayed in the web
    /// </summary>
    public class ProxySecurity : ProxyWebBase
    {
        /// <summary>
        /// Identity number of the account
        /// </summary>
        public int IdentityId { get; set; }

        /// <summary>
        /// Identity account id - the textual form of account represented by the security descriptor
        /// This is basically an address that is used to pin point a certain account in the system.
        /// If address is broken, the security descriptor does not know which account it represents
        /// </summary>
        public string AccountId { get; set; }

        /// <summary>
        /// Account name - The account useful for display purposes
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// Account authority - The domain of the authority whether it is local or domain
        /// </summary>
        public string AccountAuthority { get; set; }

        /// <summary>
        /// Account type - whether it is user and group
        /// </summary>
        public ProxyAccountType AccountType { get; set; }

        /// <summary>
        /// Account type text display
        /// </summary>
        public string AccountTypeDisplay
        {
            get
            {
                switch (AccountType)
                {
                    case ProxyAccountType.Invalid: return "Invalid";
                    case ProxyAccountType.User: return "User";
                    case ProxyAccountType.Group: return "Group";
                    // Any AccountType outside Invalid, User and Group, such as a value cast from
                    // an unmapped number, shows "Unknown" instead of throwing.
                    default: return "Unknown";
                }
            }
        }

        /// <summary>
        /// AceType ( Allow / Deny )
        /// </summary>
        public System.Security.AccessControl.AceType AceType { get; set; }

        /// <summary>
        /// Ace Type Text
        /// </summary>
        public string AceTypeText { get; set; }

        /// <summary>
        /// User or principles is readonly.
        /// </summary>
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Flag to control the recording and playback is supported or not.
        /// </summary>
        public bool IsRecordingSupported { get; set; }
    }
}
