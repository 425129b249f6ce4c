/*
 * Wraps one notification list; Items is an auto-property with no default, so it stays null until
 * set.
 */
using System.Collections.Generic;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Notifications entity of the proxy
    /// </summary>
    public class Notifications : ProxyWebBase
    {
        /// <summary>
        /// List of notifications
        /// </summary>
        public SortListItemCollection Items
        {
            get;
            set;
        }
    }
}
