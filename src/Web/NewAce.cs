/*
 * Describes an access entry being created: the domains to search, the account type and whether
 * access is allowed or denied. The platform AceType and AccessControlType are kept in step through
 * a two-way property, and the type is also exposed as Allow or Deny text.
 */
using Proxy.Common.Enums;
using System;
using System.Security.AccessControl;

namespace Proxy.Entity.Web
{
	public class NewAce : ProxyWebBase
	{
		#region Properties

		public DomainInfoCollection SearchDomains
		{
			get;
			set;
		}

		public String GatewayDomain
		{
			get;
			set;
		}

		public ProxyAccountType ObjectType
		{
			get;
			set;
		}

		public AceType AceType
		{
			get;
			set;
		}

		public String AceTypeText
		{
			get
			{
				switch (AceType)
				{
					case AceType.AccessAllowed:
						return "Allow";
					case AceType.AccessDenied:
						return "Deny";
					default:
						return String.Empty;
				}
			}
		}

		public System.Security.AccessControl.AccessControlType AccessControlType
		{
			get
			{
				// Every AceType other than AccessAllowed maps to Deny here, while AceTypeText
				// gives an empty string for those same values. The setter only ever stores
				// AccessAllowed or AccessDenied, so a value set through this property reads back
				// unchanged.
				if (this.AceType == AceType.AccessAllowed)
				{
					return System.Security.AccessControl.AccessControlType.Allow;
				}

				return System.Security.AccessControl.AccessControlType.Deny;
			}
			set
			{
				this.AceType = (value == System.Security.AccessControl.AccessControlType.Allow) ? AceType.AccessAllowed : AceType.AccessDenied;
			}
		}

		public Boolean DisplayAce
		{
			get;
			set;
		}

		public String TargetId
		{
			get;
			set;
		}

		public String PrefixForUniqueId
		{
			get;
			set;
		}

		#endregion Properties
	}
}
