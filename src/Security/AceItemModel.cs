using System.Runtime.Serialization;

namespace Proxy.Entity.Security
{
    /// <summary>
    /// AceItemModel class defines properties of the ace item model used for UI treeview.
    /// </summary>	
    [DataContract]
    public class AceItemModel:ProxyBase
    {
        /// <summary>
        /// id (default and required by javascript tree model)
        /// </summary>
        [DataMember]
        public string id { get; set; }

        /// <summary>
        /// Text area to display in tree tier
        /// </summary>
        [DataMember]
        public string text { get; set; }

        /// <summary>
        /// expanded (default  and required by javascript tree model)
        /// </summary>
        [DataMember]
        public bool expanded { get; set; }

        /// <summary>
        /// isSelected (default  and required by javascript tree model)
        /// </summary>
        [DataMember]
        public bool isSelected { get; set; }

        /// <summary>
        /// hasChildren (default and required by javascript tree model)
        /// </summary>
        [DataMember]
        public bool hasChildren { get; set; }

        /// <summary>
        /// enabled(default )
        /// </summary>
        [DataMember]
        public bool enabled { get; set; }

        /// <summary>
        /// checkable (default )
        /// </summary>
        [DataMember]
        public bool checkable { get; set; }

    }

    /// <summary>
    /// AceItemModelCollection class defines a list of AceItemModel objects.
    /// </summary>	
    [CollectionDataContract]
    public class AceItemModelCollection:ProxyCollectionBase<AceItemModel>
    { }
}
