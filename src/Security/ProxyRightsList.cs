using System;
using System.Runtime.Serialization;

namespace Proxy.Entity.Security
{
    /// <summary>
    /// ProxyRightsListItem class defines rights of proxy rights list item.
    /// </summary>	
    [DataContract]
    public class ProxyRightsListItem : ProxyBase
    {
        #region Properties

        /// <summary>
        /// Right Name
        /// </summary>
        [DataMember]
        public string RightName { get; set; }

        /// <summary>
        /// Right Type Name
        /// </summary>
        [DataMember]
        public string RightTypeName { get; set; }

        /// <summary>
        /// Access Right Bitmask
        /// </summary>
        [DataMember]
        public int BitMask { get; set; }

        /// <summary>
        /// Is Specific
        /// </summary>
        [DataMember]
        public bool IsSpecific { get; set; }

        /// <summary>
        /// Right Type
        /// </summary>
        [DataMember]
        public int RightTypeId { get; set; }

        #endregion
    }

    /// <summary>
    /// ProxyRightsListCollection class to define a list of 
    /// ProxyRightsListItem objects
    /// </summary>
    [CollectionDataContract]
    public class ProxyRightsList:ProxyCollectionBase<ProxyRightsListItem>
    { }
}
