using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// The entire portalDescription item (re: breadCrumb)
    /// </summary>
    public class BreadCrumb : ProxyWebBase
    {
        /// <summary>
        /// The portalDescription.portalCurrentView value (name of the label that should end up in bold to identify the page)
        /// </summary>
        public string CurrentTarget
        {
            get;
            set;
        }

        /// <summary>
        /// The portalDescription.portalLinks which has all the links (expecting just one level deep)
        /// </summary>
        public BreadCrumbLinkCollection Links
        {
            get;
            set;
        }

    }

}
