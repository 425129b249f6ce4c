/*
 * A ProxySecurityAce entry tied to one host, with its parent, an inheritance flag, an
 * inherited-entry flag, and separate access masks for the host and for sessions.
 */
using Proxy.Common.Enums;
using System;

namespace Proxy.Entity.Security{
    public class HostSecurityAce : ProxySecurityAce{
        #region Public properties

        public Guid HostId { get; set; }

        public String HostName { get; set; }

        public Boolean InheritPermissions { get; set; }

        public Guid ParentId { get; set; }

        public String ParentName { get; set; }

        public bool IsInherited { get; set;}

        /// <summary>
        /// Kept apart from SessionAccessMask, so one entry can grant different rights on the host
        /// and on its sessions.
        /// </summary>
        public int HostAccessMask { get; set; }

        public int SessionAccessMask { get; set; }
        #endregion

    }
}
