/*
 * Represents one node of a group tree, with its id, a separately set display id, a parent id held
 * as text, name, description, type and modify permission. The type tests read GroupType in two
 * ways. The base-type checks clear the bits in GroupTypeFlagBits and then compare for exact
 * equality. The System, Sticky and ActiveDirectory checks test their flag bits directly, with no
 * masking.
 */
using System;
using Proxy.Common.Utils;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class UserGroupNode : ProxyWebBase
    {
        /// <summary>
        /// Mask of the bits that the base-type checks ignore. It holds the same value as the
        /// constant in UserGroup, which keeps both classes classifying a GroupType alike.
        /// </summary>
        private const GroupType GroupTypeFlagBits = (GroupType)0x00FF0000;

        /// <summary>
        /// In the full tree, this should not be blank
        /// </summary>
        public Guid GroupId
        {
            get;
            set;
        }

        /// <summary>
        /// Display form of the group id
        /// </summary>
        public string DisplayGroupId
        {
            get;
            set;
        }

        /// <summary>
        /// Can be blank, meaning it is a root node
        /// </summary>
        public string ParentGroupId
        {
            get;
            set;
        }

        public string GroupName
        {
            get;
            set;
        }

        /// <summary>
        /// UserGroupDescription
        /// </summary>
        public string GroupDescription
        {
            get;
            set;
        }

        /// <summary>
        /// UserGrpInheritPermissions
        /// </summary>
        public bool InheritPermissions
        {
            get;
            set;
        }

        /// <summary>
        /// MatchingGroupType
        /// </summary>
        public GroupType GroupType
        {
            get;
            set;
        }

        /// <summary>
        /// UserGrpModifyPermssion
        /// </summary>
        public bool ModifyPermission
        {
            get;
            set;
        }

        public bool IsGroupTypeNormal
        {
            // A value counts as a base type when its bits outside 0x00FF0000 equal that type
            // exactly, whatever is set inside the mask. The same rule holds for each base-type
            // check down to IsGroupTypeSystemInfo.
            get { return (this.GroupType & ~GroupTypeFlagBits) == GroupType.Normal; }
        }

        public bool IsGroupTypeAllHosts
        {
            get { return (this.GroupType & ~GroupTypeFlagBits) == GroupType.AllHosts; }
        }

        public bool IsGroupTypeTransient
        {
            get { return (this.GroupType & ~GroupTypeFlagBits) == GroupType.Transient; }
        }

        public bool IsGroupTypeTerminalServices
        {
            get { return (this.GroupType & ~GroupTypeFlagBits) == GroupType.TerminalServices; }
        }

        public bool IsGroupTypeMyHosts
        {
            get { return (this.GroupType & ~GroupTypeFlagBits) == GroupType.MyHosts; }
        }

        public bool IsGroupTypeUnmanaged
        {
            get { return (this.GroupType & ~GroupTypeFlagBits) == GroupType.Unmanaged; }
        }

        public bool IsGroupTypeSystemInfo
        {
            get { return (this.GroupType & ~GroupTypeFlagBits) == GroupType.SystemInfo; }
        }

        public bool IsGroupTypeSystem
        {
            // Each of these three flag checks is true when any bit of its flag is set in
            // GroupType, with no masking first.
            get { return (this.GroupType & GroupType.System) != 0; }
        }

        public bool IsGroupTypeSticky
        {
            get { return (this.GroupType & GroupType.Sticky) != 0; }
        }

        public bool IsGroupTypeAD
        {
            get { return (this.GroupType & GroupType.ActiveDirectory) != 0; }
        }

    }

}
