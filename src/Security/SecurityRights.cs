/*
 * Holds one access-control entry for an account as a serializable data contract, together with the
 * rights lists and category keys it is grouped by. Four protected constructors fill it from
 * defaults, from a SecurityAce, or from explicit values, and most subclasses then set
 * SpecificRightsKey themselves. The read-only properties derive values on demand: GeneralRightsKey
 * from SpecificRightsKey, ComputedAccessMask from the selected SpecificRights, and the UniqueId
 * variants from IsInherited, AccountId and related fields. AccessMask, AceType and IdentityId have
 * private setters, so code outside this class cannot assign them directly.
 */
using System;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using Proxy.Common.Enums;

namespace Proxy.Entity.Security
{
	/// <summary>
	/// SecurityRights class to define a group rights
	/// </summary>	
	[DataContract]
    public abstract class SecurityRights : ProxyBase
	{
        #region Constructors

        /// <summary>
        /// Starts a blank entry that is allowed, has an empty mask, is not inherited, has no parent
        /// and is marked New; identity and account fields keep their type defaults.
        /// </summary>
        protected SecurityRights()
        {
            this.AceType = AceType.AccessAllowed;
            this.AccessMask = (0);
            this.IsInherited = false;
            this.ParentId = System.Guid.Empty;
            this.ParentName = null;
            this.PropagationType = PropagationType.Null;
            this.CurrentState = DataState.New;            
        }

        /// <summary>
        /// Copies identity, mask and inheritance data from the ace. AceType is always AccessAllowed
        /// here, and the ace's ContextId, ContextName, RightTypeId and InheritPermissions are not
        /// carried over. This constructor does not assign CurrentState, and a null ace throws on
        /// the first member access.
        /// </summary>
        protected SecurityRights(SecurityAce secAce)
        {
            this.AccessMask = secAce.AccessMask;
            this.AceType = AceType.AccessAllowed;
            this.IdentityId = secAce.IdentityId;
            this.AccountName = secAce.AccountName;
            this.AccountId = secAce.AccountId;
            this.AccountAuthority = secAce.AccountAuthority;
            this.AccountType = secAce.AccountType;
            this.IsInherited = secAce.IsInherited;
            this.ParentId = secAce.ParentId;
            this.ParentName = secAce.ParentName;
            this.PropagationType = secAce.PropagatinType;            
        }

        /// <summary>
        /// Builds an entry from explicit values and marks CurrentState as Unchanged rather than
        /// New; AceType is fixed to AccessAllowed.
        /// </summary>
        protected SecurityRights(int accessMask, int identityId, string accountName, string accountId, string accountAuthority,
            ProxyAccountType accountType, bool isAceInherited, Guid parentId, string parentName, PropagationType propagationType)
        {
            this.AccessMask = accessMask;
            this.AceType = AceType.AccessAllowed;
            this.IdentityId = identityId;
            this.AccountName = accountName;
            this.AccountId = accountId;
            this.AccountAuthority = accountAuthority;
            this.AccountType = accountType;
            this.IsInherited = isAceInherited;
            this.ParentId = parentId;
            this.ParentName = parentName;
            this.PropagationType = propagationType;
            this.CurrentState = DataState.Unchanged;
        }

		/// <summary>
		/// Constructor with an explicit ace type and entry id
		/// </summary>
		protected SecurityRights(int accessMask, int identityId, string accountName, string accountId, string accountAuthority,
            ProxyAccountType accountType, bool isAceInherited, Guid parentId, string parentName, PropagationType propagationType, System.Security.AccessControl.AceType aceType, string entryId)
        {
            // Same as the ten-argument constructor, except that the ace type and EntryId come from
            // the caller, so this is the only constructor that can set an ace type other than
            // AccessAllowed.
            this.AccessMask = accessMask;
            this.AceType = aceType;
            this.IdentityId = identityId;
            this.AccountName = accountName;
            this.AccountId = accountId;
            this.AccountAuthority = accountAuthority;
            this.AccountType = accountType;
            this.IsInherited = isAceInherited;
            this.ParentId = parentId;
            this.ParentName = parentName;
            this.PropagationType = propagationType;
            this.EntryId = entryId;
            this.CurrentState = DataState.Unchanged;

        }

        #endregion

        #region Public Properties

        /// <summary>
        /// AccessMask
        /// </summary>
        [DataMember]
	    public int AccessMask { get; private set; }


        /// <summary>
        /// ResetAccessMaskToNew
        /// </summary>
        public void ResetAccessMaskToNew()
        {
            // Replaces whatever mask the entry held with the fixed value 1; apart from the
            // constructors, this is the only code that assigns AccessMask.
            AccessMask = 1;
        }

        /// <summary>
        /// AceType
        /// </summary>
        [DataMember]
	    public AceType AceType { get; private set; }

        /// <summary>
        /// Identity Id
        /// </summary>
        [DataMember]
        public int IdentityId { get; private set; }

        /// <summary>
        /// Account Name
        /// </summary>
        [DataMember]
        public string AccountName { get; set; }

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
        /// Account Id
        /// </summary>
        [DataMember]
        public string AccountId { get; set; }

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
        /// ParentName
        /// </summary>
        [DataMember]
        public string ParentName { get; set; }

        /// <summary>
        /// PropagationType
        /// </summary>
        [DataMember]
        public PropagationType PropagationType { get; set; }

        /// <summary>
        /// General Rights
        /// </summary>
        [DataMember]
        public AccessRightCollecton GeneralRights { get; set; }
        
        /// <summary>
        /// Specific Rights
        /// </summary>
        [DataMember]
        public AccessRightCollecton SpecificRights { get; set; }

        /// <summary>
        /// Get General Rights Categroy Key
        /// </summary>
        public string GeneralRightsKey
        {
            get
            {
                // Appends "General" to SpecificRightsKey, so "GroupRights" gives
                // "GroupRightsGeneral", and a null key yields just "General". Neither key is
                // marked DataMember, so neither is part of the serialized contract.
                return this.SpecificRightsKey + "General";
            }
        }

        /// <summary>
        /// Get Specific Rights Categroy Key
        /// </summary>
        public string SpecificRightsKey { get; set; }

        /// <summary>
        /// Permission String
        /// </summary>
        [DataMember]
        public string PermissionString { get; set; }

        /// <summary>
        /// Current State
        /// </summary>
        [DataMember]
        public DataState CurrentState { get; set; }

        /// <summary>
        /// Gets the compuated access mask
        /// </summary>
        public int ComputedAccessMask
        {
            get
            {
                // ORs together the BitMask of each selected right in SpecificRights and ignores
                // GeneralRights and AccessMask, so the result can differ from AccessMask. For
                // example, selected rights 1 and 4 with an unselected 2 give 5. An empty list
                // gives 0, and a null SpecificRights makes the foreach throw.
                int accessMask = 0;

                foreach (AccessRight r in this.SpecificRights)
                {
                    if (r.IsSelected)
                        accessMask |= r.BitMask;
                }
                
                return accessMask;
            }
        }

        /// <summary>
        /// AceTypeText
        /// </summary>
        public string AceTypeText
        {
            get
            {
                // Maps AccessAllowed to "Allow" and AccessDenied to "Deny"; any other AceType,
                // such as SystemAudit, gives an empty string, which then also appears in
                // UniqueIdWithACE.
                switch (this.AceType)
                {
                    case AceType.AccessAllowed:
                        return "Allow";
                    case AceType.AccessDenied:
                        return "Deny";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// get unique id
        /// </summary>
        public string UniqueId
        {
            get
            {
                // Joins IsInherited as "True" or "False" with AccountId, so an account "abc" gives
                // "False|abc"; two entries with the same account and inheritance flag get the same
                // id.
                return this.IsInherited.ToString() + "|" + this.AccountId;
            }
        }

        /// <summary>
        /// To distingush between pha's inherited ace entires and other siblings
        /// </summary>
        public string UniqueIdExt
        {
            get
            {
                // Adds the parent Guid in braces format, as in "True|abc|{...}", so inherited
                // entries for one account that come from different parents stay distinct.
                return this.IsInherited.ToString() + "|" + this.AccountId + "|" + this.ParentId.ToString("B");
            }
        }

		/// <summary>
		/// IsInherited + AccountId + AceType
		/// </summary>
		public string UniqueIdWithACE
		{
			get
			{
				// Keeps allow and deny entries for the same account apart, as in "False|abc|Allow"
				// versus "False|abc|Deny".
				return this.IsInherited.ToString() + "|" + this.AccountId + "|" + this.AceTypeText;
			}
		}
		#endregion

		/// <summary>
		/// EntryId
		/// </summary>
		[DataMember]
		public string EntryId { get; set; }

    }
}
