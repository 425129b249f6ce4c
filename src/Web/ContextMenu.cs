/*
 * Describes one context menu for a listed object: its link collection and the ids used to identify
 * it.
 */
using System;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Context menu object.
    /// </summary>
    public class ContextMenu : ProxyWebBase
    {
        /// <summary>
        /// Menu ID
        /// </summary>
        public string MenuId
        {
            get
            {
                // Prefixes "m" and strips the braces, so "{1A2B}" becomes "m1A2B"; ObjectId must
                // be non-null or this throws NullReferenceException.
                return "m" + ObjectId.Replace("{", "").Replace("}", "");
            }
        }

        /// <summary>
        /// Object ID
        /// </summary>
        public string ObjectId { get; set; }

        /// <summary>
        /// User key
        /// </summary>
        public string ObjectKey { get; set; }

        /// <summary>
        /// Menu items
        /// </summary>
        public ContextMenuLinkCollection Items { get; set; }
    }
}
