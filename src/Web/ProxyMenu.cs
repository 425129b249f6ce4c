/*
 * Carries one menu's display and permission flags, together with its links, as a data contract
 * with no logic of its own.
 */
using System.Runtime.Serialization;
using Proxy.Common.Utils;
using Proxy.Entity.Web;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Menu classs to define properties and members of a sub-menu
    /// </summary>	
    [DataContract]
    public class ProxyMenu : ProxyWebBase
    {
        #region Public Properties

        [DataMember]
        public bool IsGWAAccessAllowed { get; set; }

        [DataMember]
        public string MenuClass { get; set; }

        /// <summary>
        /// Stored on its own and not derived from MenuLinks, so the two can disagree.
        /// </summary>
        [DataMember]
        public bool HasSubMenu { get; set; }

        [DataMember]
        public string HomeLink { get; set; }

        [DataMember]
        public MenuLinkCollection MenuLinks { get; set; }

        [DataMember]
        public bool IsExportAllowed { get; set; }

        [DataMember]
        public int ExportKey { get; set; }

        #endregion

    }
}
