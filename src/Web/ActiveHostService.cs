/*
 * Carries one active host service for display, with its identifiers, station, address, protocol
 * and port, encryption flags, service kind and start time. Three read-only properties turn stored
 * values into text: they join protocol and port, name the service through ProxyUtils, and format
 * StartTime with the DateTimeFormat the caller sets beforehand.
 */
using Proxy.Common.Enums;
using Proxy.Common.Utils;
using System;

namespace Proxy.Entity.Web
{
	public class ActiveHostService : ProxyWebBase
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

		public string HostKey
		{
			get;
			set;
		}

		public String StationName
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

		public String Protocol
		{
			get;
			set;
		}

		public Int32? Port
		{
			get;
			set;
		}

		public Guid InputControlid
		{
			get;
			set;
		}

		/// <summary>
		/// Port is optional here. With no port the protocol stands alone; otherwise the two are
		/// joined with a bar, so protocol TCP and port 5900 show as TCP|5900.
		/// </summary>
		public String ProtocolDisplay
		{
			get
			{
				if (Port.HasValue == false)
				{
					return Protocol;
				}

				return Protocol + "|" + Port.Value.ToString();
			}
		}

		public Boolean IsEncrypted
		{
			get;
			set;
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

		#endregion Properties
	}
}
