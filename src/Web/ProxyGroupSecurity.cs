/*
 * Security entry for one group. It holds typed rights objects for the group, its sessions and its
 * hosts, their highest allowed levels, display text, inheritance details and the propagation
 * choice. Access-mask properties read each rights object's mask, and PropagationTypeList supplies
 * the dropdown options for PropagationType.
 */
using Proxy.Common.Enums;
using Proxy.Entity.Security;
using System;

namespace Proxy.Entity.Web
{
	public class ProxyGroupSecurity : ProxySecurity
	{
		#region Properties

		public Guid GroupId
		{
			get;
			set;
		}

		public String GroupName
		{
			get;
			set;
		}

		public String UniqueId
		{
			get;
			set;
		}

		public Int32 GroupMaxAccess
		{
			get;
			set;
		}

		public Int32 SessionMaxAccess
		{
			get;
			set;
		}

		public Int32 HostMaxAccess
		{
			get;
			set;
		}

		public String GroupRightsDisplay
		{
			get;
			set;
		}

		public String SessionRightsDisplay
		{
			get;
			set;
		}

		public String HostRightsDisplay
		{
			get;
			set;
		}

		public GroupRights GroupRights
		{
			get;
			set;
		}

		public SessionRights SessionRights
		{
			get;
			set;
		}

		public HostRights HostRights
		{
			get;
			set;
		}

		public Int32 GroupAccesMask
		{
			get
			{
				// A missing rights object reads as mask 0 instead of throwing. The host and
				// session masks below follow the same rule.
				if (GroupRights != null)
				{
					return GroupRights.AccessMask;
				}

				return 0;
			}
		}

		public Int32 HostAccesMask
		{
			get
			{
				if (HostRights != null)
				{
					return HostRights.AccessMask;
				}

				return 0;
			}
		}

		public Int32 SessionAccesMask
		{
			get
			{
				if (SessionRights != null)
				{
					return SessionRights.AccessMask;
				}

				return 0;
			}
		}

		// Permissions
		public Boolean ViewGroupPermissions
		{
			get;
			set;
		}

		public Boolean ViewSessionPermissions
		{
			get;
			set;
		}

		public Boolean ViewHostPermissions
		{
			get;
			set;
		}

		public Boolean IsInherited
		{
			get;
			set;
		}

		public Guid? ParentId
		{
			get;
			set;
		}

		public String ParentName
		{
			get;
			set;
		}

		public PropagationType PropagationType
		{
			get;
			set;
		}

		public SortListItemCollection PropagationTypeList
		{
			get
			{
				// A new two-entry list is built on every read. Each Value is the PropagationType's
				// integer as text, so a selected option can be parsed back to the enum.
				SortListItemCollection propagationDropdownList = new SortListItemCollection()
				{
					new SortListItem()
					{
						Text = "This Group Only",
						Value = ((int)PropagationType.ThisGroupOnly).ToString(),
					},

					new SortListItem()
					{
						Text = "This Group and Sub Groups",
						Value = ((int)PropagationType.ThisGroupAndSubGroups).ToString(),
					},
				};

				return propagationDropdownList;
			}
		}

		#endregion
	}
}
