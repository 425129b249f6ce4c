/*
 * Security view row for one host's TS users, keyed by HostKey, with rights display text, an
 * add-permission value and an entry id.
 */
using System;

namespace Proxy.Entity.Web
{
	public class TSUsersView : ProxySecurityView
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

		public String TSUsersRightsDisplay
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
