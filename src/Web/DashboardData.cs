using System.Collections.Generic;
using System.Collections;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// The Dashboard data transfer object (Groups and Hosts) for a given user (that the user has permission to view)
    /// </summary>
    public class DashboardData : ProxyBase
    {
        /// <summary>
        /// The list of groups that the user has permissions to view
        /// </summary>
        public IEnumerable<UserGroup> UserGroups
        {
            get;
            set;
        }

        /// <summary>
        /// The list of hosts that the user has permissions to view
        /// </summary>
        public IEnumerable<DashboardUserHost> DashboardUserHosts
        {
            get;
            set;
        }
    }

}
