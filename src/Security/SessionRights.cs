/*
 * A SecurityRights subtype whose only change is the rights key: each of its three constructors
 * sets SpecificRightsKey to the enum member name "SessionSecurity". The base constructor runs
 * first, so this value replaces whatever the base class put there.
 */
using System;
using Proxy.Common.Enums;

namespace Proxy.Entity.Security
{
    public class SessionRights : SecurityRights
    {
        public SessionRights()
        {
            SpecificRightsKey = ProxySecurityType.SessionSecurity.ToString();
        }
        /// <summary>
        /// Copies the entry's data through the base constructor, then sets the session key.
        /// </summary>
        public SessionRights(SecurityAce secAce) : base(secAce)
        {
            SpecificRightsKey = ProxySecurityType.SessionSecurity.ToString();
        }
        /// <summary>
        /// Forwards every argument unchanged to the matching base constructor; only the key is
        /// added here.
        /// </summary>
        public SessionRights(int accessMask, int identityId, string accountName, string accountId, string accountAuthority, ProxyAccountType accountType, bool isAceInherited, Guid parentId, string parentName, PropagationType propagationType) : base(accessMask, identityId, accountName, accountId, accountAuthority, accountType, isAceInherited, parentId, parentName, propagationType)
        {
            SpecificRightsKey = ProxySecurityType.SessionSecurity.ToString();
        }
    }
}
