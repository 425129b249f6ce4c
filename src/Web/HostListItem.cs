using System;
using Proxy.Common.Enums;


namespace Proxy.Entity.Web
{
    /// <summary>
    /// An item in the list of hosts to show the user in the search form
    /// </summary>
    public class HostListItem : ProxyWebBase
    {

        /// <summary>
        /// Same as Workstation ID, but this is simply to differentiate between SortListItem
        /// </summary>
        public Guid HostId
        {
            get;
            set;
        }

        public string StationName
        {
            get;
            set;
        }
    }

}
