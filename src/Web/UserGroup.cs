using System;
using Proxy.Common.Enums;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    public class UserGroup : ProxyWebBase
    {
        private const GroupType GroupTypeFlagBits = (GroupType)0x00FF0000;

        #region Group Properties

        public Guid GroupId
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
        /// An artificial parent path of the group to display (only used when the current search criteria resolves to this group directly)
        /// </summary>
        public string GroupParentPath
        {
            get;
            set;
        }

        /// <summary>
        /// An artificial name of the group that contains the group name and optional group parent path if set (only used when the current search criteria
        /// resolves to this group directly)
        /// </summary>
        public string GroupNameWithParentPath
        {
            get
            {
                if (!String.IsNullOrEmpty(this.GroupParentPath))
                {
                    return String.Format("{0} (in {1})", this.GroupName, this.GroupParentPath);
                }
                else
                {
                    return this.GroupName;
                }
            }
        }

        /// <summary>
        /// Display Group Name
        /// </summary>
        public string GroupNameEncoded
        {
            get
            {
                return ProxyUtils.EncodeString(this.GroupName);
            }
        }

        /// <summary>
        /// GroupDescription
        /// </summary>
        public string GroupDescription
        {
            get;
            set;
        }

        /// <summary>
        /// InheritPermissions
        /// </summary>
        public bool InheritPermissions
        {
            get;
            set;
        }

        public GroupType GroupType
        {
            get;
            set;
        }

        public bool IsGroupTypeNormal
        {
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

        public bool IsGroupTypeTerminalServicesRecordings
        {
            get { return (this.GroupType & ~GroupTypeFlagBits) == GroupType.TsInstalledHostRecordingsUnmanaged; }
        }

        public bool IsGroupTypeMyHosts
        {
            get { return (this.GroupType & ~GroupTypeFlagBits) == GroupType.MyHosts; }
        }

        public bool IsGroupTypeUnmanaged
        {
            get { return (this.GroupType & ~GroupTypeFlagBits) == GroupType.Unmanaged; }
        }

        public bool IsGroupTypeSystemInfo   // This is for grouping crash data by day (aka "Diagnostic Reports")
        {
            get { return (this.GroupType & ~GroupTypeFlagBits) == GroupType.SystemInfo; }
        }

        public bool IsGroupTypeSystem
        {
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

        public string GroupTypeDisplay
        {
            get
            {
                if (this.IsGroupTypeNormal)
                {
                    return "User Defined";
                }
                else if (this.IsGroupTypeSystem)
                {
                    return "System";
                }
                else if (this.IsGroupTypeAD)
                {
                    return "Active Directory";
                }
                else if (this.IsGroupTypeAllHosts)
                {
                    return "Managed";
                }
                else if (this.IsGroupTypeSystemInfo)
                {
                    return "System Info";
                }
                else if (this.GroupType == GroupType.TsInstalledHostRecordingsUnmanaged)
                {
                    return "Diagnostic";
                }
                else if (this.IsGroupTypeTransient)
                {
                    return "Transient Hosts";
                }
                else if (this.IsGroupTypeTerminalServices)
                {
                    return "Remote Desktop Services (RDS)";
                }
                else if (this.IsGroupTypeTerminalServicesRecordings)
                {
                    return "Recordings of Host for RDS";
                }
                else if (this.IsGroupTypeUnmanaged)
                {
                    return "Unmanaged";
                }
                else
                {
                    return "Unknown";
                }
            }
        }

        #endregion

        #region Group Parent Properties

        /// <summary>
        /// Guid of the parent Group (nullable)
        /// </summary>
        public Guid? ParentGroupId
        {
            get;
            set;
        }

        /// <summary>
        /// Name of the parent Group (nullable)
        /// </summary>
        public string ParentGroupName
        {
            get;
            set;
        }

        #endregion

        #region ACL Permissions

        /// <summary>
        /// GrpMaxAccess
        /// </summary>
        public int GroupMaxAccess
        {
            get;
            set;
        }

        /// <summary>
        /// HostMaxAccess
        /// </summary>
        public int HostMaxAccess
        {
            get;
            set;
        }

        /// <summary>
        /// SessionMaxAccess
        /// </summary>
        public int SessionMaxAccess
        {
            get;
            set;
        }

        /// <summary>
        /// Whether or not the user would like to show all hosts in this group in the popup.
        /// </summary>
        public bool IsSelected
        {
            get;
            set;
        }

        /// <summary>
        /// Used to designate whether a device should be treated as a GWA at all by the UI
        /// </summary>
        public bool IsGWAAccessAllowed
        {
            get;
            set;
        }


        /// <summary>
        /// How many hosts are in this group directly (may be TH if it's in the current search criteria)
        /// </summary>
        public int HostCount
        {
            get;
            set;
        }

        /// <summary>
        /// Whether or not the group has children (may be TH if it's in the current search criteria)
        /// </summary>
        public bool HasChildren
        {
            get;
            set;
        }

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

        #region System Properties

        /// <summary>
        /// Zero based
        /// </summary>
        public int Level
        {
            get;
            set;
        }

        /// <summary>
        /// string represntation of the context menu
        /// </summary>
        public string ContextMenu
        {
            get;
            set;
        }

        #endregion



    }

}
