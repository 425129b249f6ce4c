/*
 * Security view row for one host, identified by key and name, with display text for its effective,
 * session and host rights and an add-permission value.
 */
using System;

namespace Proxy.Entity.Web
{
	public class HostSecurityView : ProxySecurityView
	{
		#region Properties

		public String HostKey
		{
			get;
			set;
		}

		public String HostName
		{
			get;
			set;
		}

		public String EffectiveRightsDisplay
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

		public String AddPermission
		{
			get;
			set;
		}

		#endregion Properties
	}
}
