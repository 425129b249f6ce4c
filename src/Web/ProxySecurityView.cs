/*
 * Base row for the security views, with the account's identity, name, authority and type, its
 * allow or deny text, flags for read, edit, delete and remove, inheritance details, an image and
 * recording support. The auto-recording, gateway, group, host, remote host and TS users views all
 * derive from it.
 */
using Proxy.Common.Enums;
using Proxy.Common.Utils;
using System;

namespace Proxy.Entity.Web
{
	public class ProxySecurityView : ProxyWebBase
	{
		#region Properties

		public String UniqueId
		{
			get;
			set;
		}

		public Int32 IdentityId
		{
			get;
			set;
		}

		public String AccountId
		{
			get;
			set;
		}

		public String AccountName
		{
			get;
			set;
		}

		public String AccountNameDisplay
		{
			get
			{
				// The raw name goes through ProxyUtils.EncodeString only for display; AccountName
				// itself stays unencoded.
				return ProxyUtils.EncodeString(AccountName);
			}
		}

		public String AccountAuthority
		{
			get;
			set;
		}

		public ProxyAccountType AccountType
		{
			get;
			set;
		}

		public String AceTypeText
		{
			get;
			set;
		}

		public Boolean RemoveAttribute
		{
			get;
			set;
		}

		public Boolean ReadPermission
		{
			get;
			set;
		}

		public Boolean EditPermission
		{
			get;
			set;
		}

		public Boolean DeletePermission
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

		public String AccountImage
		{
			get;
			set;
		}

		public Boolean IsRecordingSupported
		{
			get;
			set;
		}

		#endregion Properties
	}
}
