/*
 * Security view row for one remote host, keyed by HostKey, with display text for service, admin
 * and settings rights, plus add-permission and entry id values.
 */
using System;

namespace Proxy.Entity.Web
{
	public class RemoteHostSecurityView : ProxySecurityView
	{
		#region Properties

		public String HostKey
		{
			get;
			set;
		}

		public String StationName
		{
			get;
			set;
		}

		public String ServiceRightsDisplay
		{
			get;
			set;
		}

		public String AdminRightsDisplay
		{
			get;
			set;
		}

		public String SettingsRightsDisplay
		{
			get;
			set;
		}

		public String AddPermission
		{
			get;
			set;
		}

		public String EntryId
		{
			get;
			set;
		}

		#endregion Properties
	}
}
