using System;
using System.Runtime.Serialization;
using Proxy.Common.Enums;

namespace Proxy.Entity.Security
{
    /// <summary>
    /// SecurityAce class to define a single ace
    /// </summary>
    [DataContract]
    public class SecurityAce : ProxyBase
    {
        /// <summary>
        /// Identity Id
        /// </summary>
        [DataMember]
        public int IdentityId { get; set; }

        /// <summary>
        /// Account Name
        /// </summary>
        [DataMember]
        public string AccountName { get; set; }

        /// <summary>
        /// Account Id
        /// </summary>
        [DataMember]
        public string AccountId { get; set; }

        /// <summary>
        /// Account Authority
        /// </summary>
        [DataMember]
        public string AccountAuthority { get; set; }

        /// <summary>
        /// Account Type
        /// </summary>
        [DataMember]
        public ProxyAccountType AccountType { get; set; }

        /// <summary>
        /// Right Type Id
        /// </summary>
        [DataMember]
        public byte RightTypeId { get; set; }

        /// <summary>
        /// Access Mask
        /// </summary>
        [DataMember]
        public int AccessMask { get; set; }

        /// <summary>
        /// IsInherited
        /// </summary>
        [DataMember]
        public bool IsInherited { get; set; }

        /// <summary>
        /// ParentId
        /// </summary>
        [DataMember]
        public Guid ParentId { get; set; }

        /// <summary>
        /// Parent Name
        /// </summary>
        [DataMember]
        public string ParentName { get; set; }

        /// <summary>
        /// Context Id
        /// </summary>
        [DataMember]
        public Guid ContextId { get; set; }

        /// <summary>
        /// Context Name
        /// </summary>
        [DataMember]
        public string ContextName { get; set; }

        /// <summary>
        /// Inherit Permissions
        /// </summary>
        [DataMember]
        public bool InheritPermissions { get; set; }

        /// <summary>
        /// Propagation Type
        /// </summary>
        [DataMember]
        public PropagationType PropagatinType { get; set; }
    }

    /// <summary>
    /// SecurityAceCollection class to define a list of Group Aces
    /// </summary>	
    [CollectionDataContract]
    public class SecurityAceCollection : ProxyCollectionBase<SecurityAce>
    { }
}
