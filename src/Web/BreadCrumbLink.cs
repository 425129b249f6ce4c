using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// The item that represents a link (or not a link) in the breadcrumb item
    /// </summary>
    public class BreadCrumbLink : ProxyWebBase
    {
        /// <summary>
        /// Whether or not the breadCrumbLink item has an actual link (i.e. does it have a valid controller/action vs. LinkText only)
        /// </summary>
        public bool IsLink
        {
            get;
            set;
        }

        /// <summary>
        /// The text for the link
        /// </summary>
        public string LinkText
        {
            get;
            set;
        }

        /// <summary>
        /// The controller for the link
        /// </summary>
        public string LinkController
        {
            get;
            set;
        }

        /// <summary>
        /// The action for the link
        /// </summary>
        public string LinkAction
        {
            get;
            set;
        }


    }

}
