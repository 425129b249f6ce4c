/*
 * Describes one recording audit event for display: the recording, the host and client it concerns,
 * the event id and the audit time. GroupColumn builds an encoded grouping label from the file
 * extension and host details. The audit time is shifted by the offset fixed at construction, and
 * the event id is turned into text.
 */
using Proxy.Common.Utils;
using System;
using System.Text;

namespace Proxy.Entity.Web
{
	public class ProxyRecordingEvent : ProxyWebBase
	{
		#region Constructors

		public ProxyRecordingEvent()
		{
			LocalTimeOffset = new TimeSpan();
			DateTimeFormat = string.Empty;
		}

		public ProxyRecordingEvent(
			TimeSpan localTimeOffset,
			String dateTimeFormat)
		{
			LocalTimeOffset = localTimeOffset;
			DateTimeFormat = dateTimeFormat;
		}

		#endregion

		#region Properties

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

		public Int64 RecordingId
		{
			get;
			set;
		}

		public Int64 RecordingDetailId
		{
			get;
			set;
		}

		public String RecordingFile
		{
			get;
			set;
		}

		public String GroupColumn
		{
			get
			{
				StringBuilder builder = new StringBuilder();
				// MachineName must be non-null. When it matches StationName ignoring case it is
				// left out, giving rec (PC1 via TCP at ip); otherwise it follows the station in
				// parentheses. The finished label is passed through ProxyUtils.EncodeString.
				if (MachineName.Equals(StationName, StringComparison.CurrentCultureIgnoreCase))
				{
					builder.Append(FileExtension + " (" + StationName + " via " + Protocol + " at " + HostIpAddress + ")");
				}
				else
				{
					builder.Append(FileExtension + " (" + StationName + " (" + MachineName + ") via " + Protocol + " at " + HostIpAddress + ")");
				}

				return ProxyUtils.EncodeString(builder.ToString());
			}
		}

		public String FileExtension
		{
			get;
			set;
		}

		public String StationName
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

		public String HostIpAddress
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

		public Int32 EventId
		{
			get;
			set;
		}

		public String EventDescripton
		{
			get
			{
				// Only the listed event ids have a description; any other id gives an empty
				// string.
				switch (EventId)
				{
					case 832:
						return "Recording Denied";

					case 833:
						return "Recording Initiated";

					case 834:
						return "Recording Cancelled";

					case 835:
						return "Recording Cancel denied";

					case 840:
						return "Recording Playback Begin";

					case 841:
						return "Recording Playback End";

					case 842:
						return "Recording Playback Denied";

					case 843:
						return "Recording Played";

					case 851:
						return "Recording Completed";

					case 5002:
						return "Recording Deleted";

					default:
						return String.Empty;
				}
			}
		}

		public DateTime AuditTime
		{
			get;
			set;
		}

		public String AuditTimeDisplay
		{
			get
			{
				// The audit time is shifted by LocalTimeOffset before formatting. There is no
				// error handling here, so a shift beyond the DateTime range throws to the caller.
				return ProxyUtils.ToDateTimeString(this.AuditTime.Add(this.LocalTimeOffset), DateTimeFormat);
			}
		}

		public String SessionId
		{
			get;
			set;
		}

		public Int32 TotalCount
		{
			get;
			set;
		}

		#endregion Properties
	}
}
