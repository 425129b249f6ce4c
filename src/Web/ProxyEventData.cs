/*
 * Describes one audited session event for display: the client and master users, the host, protocol
 * and port, the event type, the user category and the start, connect and end times. Every stored
 * time is shifted by the offset fixed at construction and formatted with the stored format. Each
 * time display swallows conversion errors and shows blank, so one bad value does not break the
 * row.
 */
using Proxy.Common.Enums;
using Proxy.Common.Utils;
using System;

namespace Proxy.Entity.Web
{
	public class ProxyEventData : ProxyWebBase
	{
		#region Constructors

		public ProxyEventData()
		{
			LocalTimeOffset = new TimeSpan();
			DateTimeFormat = string.Empty;
		}

		public ProxyEventData(
			TimeSpan localTimeOffset,
			String dateTimeFormat)
		{
			LocalTimeOffset = localTimeOffset;
			DateTimeFormat = dateTimeFormat;
		}

		#endregion

		#region Properties

		public Guid EventId
		{
			get;
			set;
		}

		public String ClientWksId
		{
			get;
			set;
		}

		public String ClientAppId
		{
			get;
			set;
		}

		public String ClientAddress
		{
			get;
			set;
		}

		public String ClientUser
		{
			get;
			set;
		}

		public String ClientUserAuthority
		{
			get;
			set;
		}

		public String UserDisplay
		{
			get
			{
				// MasterUser must be non-null, because Equals is called on it. Names that match
				// ignoring case in the current culture show once, so admin and ADMIN give admin;
				// otherwise the client user follows in parentheses, as in admin (bob).
				if(MasterUser.Equals(ClientUser, StringComparison.CurrentCultureIgnoreCase))
				{
					return MasterUser;
				}

				return MasterUser + " (" + ClientUser + ")";
			}
		}

		public Guid ProcessId
		{
			get;
			set;
		}

		public DateTime StartTime
		{
			get;
			set;
		}

		public TimeSpan LocalTimeOffset
		{
			get;
			private set;
		}

		public String DateTimeFormat
		{
			get;
			private set;
		}

		public String StartTimeDisplay
		{
			get
			{
				// Any exception from shifting or formatting yields an empty string. For example,
				// an unset StartTime (DateTime.MinValue) with a negative offset cannot be shifted,
				// so it shows blank.
				try
				{
					return ProxyUtils.ToDateTimeString(this.StartTime.Add(this.LocalTimeOffset), DateTimeFormat);
				}
				catch(Exception)
				{
					return String.Empty;
				}
			}
		}

		public DateTime ConnectTime
		{
			get;
			set;
		}

		public String ConnectTimeDisplay
		{
			get
			{
				try
				{
					return ProxyUtils.ToDateTimeString(this.ConnectTime.Add(this.LocalTimeOffset), DateTimeFormat);
				}
				catch (Exception)
				{
					return String.Empty;
				}
			}
		}

		public DateTime? EndTime
		{
			get;
			set;
		}

		public String EndTimeDisplay
		{
			get
			{
				try
				{
					// With no EndTime the result is blank, the same as when a conversion fails.
					if (EndTime.HasValue)
					{
						return ProxyUtils.ToDateTimeString(EndTime.Value.Add(LocalTimeOffset), DateTimeFormat);
					}

					return string.Empty;
				}
				catch (Exception)
				{
					return String.Empty;
				}
			}
		}

		public Int64 Duration
		{
			get;
			set;
		}

		public String MasterUser
		{
			get;
			set;
		}

		public Byte ConnectionStatus
		{
			get;
			set;
		}

		public HostService EventType
		{
			get;
			set;
		}

		public String EventTypeDisplay
		{
			get
			{
				// The event type uses the HostService enumeration, so it is named by the same
				// ServiceDisplay helper as the active service rows.
				return ProxyUtils.ServiceDisplay(EventType);
			}
		}

		public String StationName
		{
			get;
			set;
		}

		public String StationNameDisplay
		{
			get
			{
				return StationName;
			}
		}

		public Guid HostId
		{
			get;
			set;
		}

		public String MachineName
		{
			get;
			set;
		}

		public String Protocol
		{
			get;
			set;
		}

		public String Port
		{
			get;
			set;
		}

		public String ProtocolDisplay
		{
			get
			{
				// Port is text here, so a null or empty port leaves only the protocol; otherwise
				// the two are joined with a bar.
				if (String.IsNullOrEmpty(Port))
				{
					return Protocol;
				}

				return Protocol + "|" + Port;
			}
		}

		public String HostIpAddress
		{
			get;
			set;
		}

		public Int32 TotalCount
		{
			get;
			set;
		}

		public UserCategoryEnum UserCategory
		{
			get;
			set;
		}

		public String UserCategoryDisplay
		{
			get
			{
				return GetUserCategoryDisplay(UserCategory);
			}
		}
		#endregion Properties
	}
}
