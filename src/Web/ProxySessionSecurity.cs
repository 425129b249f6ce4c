/*
 * Carries one session's permission entry for display: the session and user it applies to, the ACE
 * type with its text, and the effective rights with their display text.
 */
using System;
using Proxy.Common.Enums;
using Proxy.Entity.Security;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Unlike the other web entities, this class does not derive from ProxyWebBase, so it has no
    /// Dispose method and no display helpers; AceTypeText and EffectiveRightsDisplay are set by the
    /// caller, not derived.
    /// </summary>
    public class ProxySessionSecurity
    {
        /// <summary>
        /// Session Id
        /// </summary>
        public string SessionId {get; set;}

        /// <summary>
        /// Unique Id
        /// </summary>
        public string UniqueId {get; set;}

        /// <summary>
        /// User SID
        /// </summary>
        public string UserSID { get; set; }

        /// <summary>
        /// User name
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Ace Type
        /// </summary>
        public System.Security.AccessControl.AceType AceType { get; set; }
        
        /// <summary>
        /// Ace type display
        /// </summary>
        public string AceTypeText { get; set; }

        /// <summary>
        /// Effective Rights Display
        /// </summary>
        public string EffectiveRightsDisplay { get; set; }

        /// <summary>
        /// Effective Rights
        /// </summary>
        public EffectiveRights EffectiveRights { get; set; }

        /// <summary>
        /// Is the user allowed to view the permissions set on for this session
        /// </summary>
        public bool ViewEffectivePermissions { get; set; }
    }
}
