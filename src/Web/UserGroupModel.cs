/*
 * Form model for creating or editing a user group, built with data annotations. Members marked
 * Required are checked by model validation. Members marked ScaffoldColumn(false) are left out of
 * generated editor and display templates. The model holds the group's name, description, type,
 * parent, host count and the per-group permission flags, and exposes an encoded copy of the name
 * for output.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using Proxy.Common.Utils;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class UserGroupModel : ProxyWebBase
    {
        /// <summary>
        /// Nullable, so the model can be posted with no group id at all.
        /// </summary>
        [ScaffoldColumn(false)]
        public Guid? GroupId
        {
            get;
            set;
        }

        [Required]
        public string GroupName
        {
            get;
            set;
        }

        /// <summary>
        /// Display Group Name
        /// </summary>
        public string GroupNameEncoded
        {
            get
            {
                // Computed from GroupName on every read, so it always follows the current name;
                // having no setter, it is never bound from posted form data.
                return ProxyUtils.EncodeString(GroupName);
            }
        }

        [Required]
        public string GroupDescription
        {
            get;
            set;
        }

        public bool InheritPermissions
        {
            get;
            set;
        }

        /// <summary>
        /// Because GroupType and HostCount are non-nullable value types, Required is met by any
        /// value they hold, including their defaults.
        /// </summary>
        [Required]
        public GroupType GroupType
        {
            get;
            set;
        }

        [ScaffoldColumn(false)]
        public Guid? ParentGroupId
        {
            get;
            set;
        }

        /// <summary>
        /// How many hosts are (directly) in this group
        /// </summary>
        [Required]
        public int HostCount
        {
            get;
            set;
        }

        /// <summary>
        /// Hidden from scaffolded templates like the two ids, and spelled with a lowercase first
        /// letter as it stands.
        /// </summary>
        [ScaffoldColumn(false)]
        public bool hasChildren
        {
            get;
            set;
        }

        #region ACL Permissions

        /// <summary>
        /// RightsFlag & ACLGroupAdd
        /// </summary>
        public bool AddPermission
        {
            get;
            set;
        }

        /// <summary>
        /// RightsFlag && ACLGroupModify
        /// </summary>
        public bool ModifyPermission
        {
            get;
            set;
        }

        /// <summary>
        /// RightsFlag && ACLGroupMove
        /// </summary>
        public bool MovePermission
        {
            get;
            set;
        }

        /// <summary>
        /// RightsFlag && ACLGroupDelete
        /// </summary>
        public bool DeletePermission
        {
            get;
            set;
        }

        /// <summary>
        /// RightsFlag & ACLGroupSecurity
        /// </summary>
        public bool SecurityPermission
        {
            get;
            set;
        }

        #endregion
    }

}
