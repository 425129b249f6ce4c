/*
 * Carries one active master connection for display: identifiers, master and host keys, the user
 * and machine on the master side, protocol, port, encryption, input control, service kind and
 * start time. Display properties derive text from these values, and StartTimeDisplay needs
 * DateTimeFormat set first.
 */
using Proxy.Common.Enums;
using Proxy.Common.Utils;
using System;

namespace Proxy.Entity.Web
{
	public class ActiveMasterService : ProxyWebBase
	{
		#region Properties

		public Guid Id
		{
			get;
			set;
		}

		public Guid GatewayId
		{
			get;
			set;
		}

		public String HostKey
		{
			get;
			set;
		}

		public String MasterKey
		{
			get;
			set;
		}

		public String IpAddress
		{
			get;
			set;
		}

		public String EncryptionDescription
		{
			get;
			set;
		}

		public String MasterUser
		{
			get;
			set;
		}

		public String MachineName
		{
			get;
			set;
		}

		public String AuthenticatedUser
		{
			get;
			set;
		}

		public String Protocol
		{
			get;
			set;
		}

		public Int32 Port
		{
			get;
			set;
		}

		/// <summary>
		/// Port is not nullable, so the bar and a number always appear. An unset port shows as
		/// TCP|0, and a null Protocol leaves just |0.
		/// </summary>
		public String ProtocolDisplay
		{
			get
			{
				return Protocol + "|" + Port.ToString();
			}
		}

		public Boolean IsEncrypted
		{
			get;
			set;
		}

		public Boolean HasInputControl
		{
			get;
			set;
		}

		public String InputControlDisplay
		{
			get
			{
				// Input control only applies to the HostAccess service. Any other EnumService
				// leaves the column blank; for HostAccess it reads Yes or No from HasInputControl.
				if (EnumService != HostService.HostAccess)
				{
					return String.Empty;
				}

				return ((HasInputControl)? "Yes" : "No");
			}
		}

		public HostService EnumService
		{
			get;
			set;
		}

		public String EnumServiceDisplay
		{
			get
			{
				return ProxyUtils.ServiceDisplay(EnumService);
			}
		}

		public DateTime StartTime
		{
			get;
			set;
		}

		public String DateTimeFormat
		{
			get;
			set;
		}

		public String StartTimeDisplay
		{
			get
			{
				return ProxyUtils.ToDateTimeString(StartTime, DateTimeFormat);
			}
		}

		public Int64 MasterId
		{
			get;
			set;
		}

		public Guid ProcessId
		{
			get;
			set;
		}

		#endregion Properties
	}
}
