using System;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Context menu Link object.
    /// </summary>
    public class ContextMenuLink : ProxyWebBase
    {
        /// <summary>
        /// Link text
        /// </summary>
        public string LinkText { get; set; }

        /// <summary>
        /// Link Type
        /// </summary>
        public ContextMenuLinkType LinkType { get; set; }

        /// <summary>
        /// Action
        /// </summary>
        public string LinkAction { get; set; }
    }
}
