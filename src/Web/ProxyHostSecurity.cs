/*
 * Security entry for one host, keyed by HostKey. It holds typed rights objects for the host and
 * its sessions, their highest levels, display text and inheritance details. The mask properties
 * read each rights object's AccessMask.
 */
using Proxy.Entity.Security;
using System;

namespace Proxy.Entity.Web
{
	public class ProxyHostSecurity : ProxySecurity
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

		public String UniqueId
		{
			get;
			set;
		}

		public Int32 HostMaxAccess
		{
			get;
			set;
		}

		public Int32 SessionMaxAccess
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

		public WksSessionRights SessionRights
		{
			get;
			set;
		}

		public WksHostRights HostRights
		{
			get;
			set;
		}

		public Int32 HostAccesMask
		{
			get
			{
				// A null rights object gives mask 0. The session mask below works the same way.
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

		#endregion Properties
	}
}
