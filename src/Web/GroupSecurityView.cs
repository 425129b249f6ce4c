/*
 * Security view row for one group, identified by id and name, with display text for its group,
 * session and host rights.
 */
using System;

namespace Proxy.Entity.Web
{
	public class GroupSecurityView : ProxySecurityView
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

		#endregion Properties
	}
}
