using System.Runtime.Serialization;

namespace Proxy.Entity.Security
{
	/// <summary>
	/// DependentRight class to define properties and members for dependent right
	/// </summary>	
	[DataContract]
	public class DependentRight : ProxyBase
	{
        #region Public Properties

        /// <summary>
        /// Right Name
        /// </summary>
        [DataMember]
        public string RightName { get; set; }

        /// <summary>
        /// Right Name used for display
        /// </summary>
        [DataMember]
        public string RightNameDisplay { get; set; }

        /// <summary>
        /// Access Right Bitmask
        /// </summary>
        [DataMember]
        public int BitMask { get; set; }

        /// <summary>
        /// IsSelected?
        /// </summary>
        [DataMember]
        public bool IsSelected { get; set; }

        #endregion
    }

    /// <summary>
    /// DependentRightCollecton class to define a list of DependentRight objects
    /// </summary>	
    [CollectionDataContract]
    public class DependentRightCollecton : ProxyCollectionBase<DependentRight>
    { }
}
