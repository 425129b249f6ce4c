using System;

namespace Proxy.Entity.Web
{
    public class MenuLink : ProxyWebBase
    {
        /// <summary>
        /// Id of the MenuLink (only for menu rendering)
        /// </summary>
        public Guid Id
        {
            get;
            set;
        }

        /// <summary>
        /// Id of the parent of the MenuLink (only for menu rendering)
        /// </summary>
        public Guid? ParentId
        {
            get;
            set;
        }

        /// <summary>
        /// Whether or not the menu should be enabled (only for menu rendering)
        /// </summary>
        public bool IsEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The text for the link (only for menu rendering)
        /// </summary>
        public string LinkText
        {
            get;
            set;
        }

        /// <summary>
        /// The controller for the link (only for menu rendering)
        /// </summary>
        public string LinkController
        {
            get;
            set;
        }

        /// <summary>
        /// The action for the link (only for menu rendering)
        /// </summary>
        public string LinkAction
        {
            get;
            set;
        }

        /// <summary>
        /// To enable a disable submenus display
        /// </summary>
        public bool HideWhenDisabled
        {
            get;
            set;
        }

        /// <summary>
        /// Custom CSS to highlight menu link
        /// </summary>
        public string Class
        {
            get;
            set;
        }

        /// <summary>
        /// Links that will belong to this link (if any)
        /// </summary>
        public MenuLinkCollection SubMenuLinks
        {
            get;
            set;
        }
    }

}
