using System.Runtime.Serialization;

namespace Proxy.Entity.Security
{
	/// <summary>
	/// AccessRight class to define properties and members for access right
	/// </summary>	
	[DataContract]
	public class AccessRight : ProxyBase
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

        /// <summary>
        /// Dependent Rights
        /// </summary>
        [DataMember]
        public DependentRightCollecton DependentRights { get; set; }
        
        #endregion
    }
    
    /// <summary>
    /// AccessRightCollecton class to define a list of AccessRight objects
    /// </summary>	
	[CollectionDataContract]
    public class AccessRightCollecton : ProxyCollectionBase<AccessRight>
    {
        #region Constructors

        public AccessRightCollecton()
        { }

        public AccessRightCollecton(AccessRightCollecton inColl)
        {            
            base.AddRange(inColl);            
        }

        #endregion
    }
}
