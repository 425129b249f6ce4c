/*
 * Plain model holding a host's name, its parent's name and display text for its session and host
 * rights.
 */
using System;

namespace Proxy.Entity.Web
{
	public class HostPermissionModel
	{
		#region Properties

		public String HostName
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

		public String ParentName
		{
			get;
			set;
		}

		#endregion Properties
	}
}
