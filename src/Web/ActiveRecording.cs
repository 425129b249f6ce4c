/*
 * Carries one recording in progress for display: the host and client it belongs to, who started
 * it, its session and file, its status, and its start and stop times. Both display times are
 * formatted with the DateTimeFormat the caller sets.
 */
using Proxy.Common.Enums;
using Proxy.Common.Utils;
using System;

namespace Proxy.Entity.Web
{
	public class ActiveRecording : ProxyWebBase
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

		public String StationName
		{
			get;
			set;
		}

		public String HostIpAddress
		{
			get;
			set;
		}

		public String WorkstationUser
		{
			get;
			set;
		}

		public String ClientIpAddress
		{
			get;
			set;
		}

		public String ApplicationName
		{
			get;
			set;
		}

		public String StartedBy
		{
			get;
			set;
		}

		public Int32 IdentityId
		{
			get;
			set;
		}

		public Guid SessionKey
		{
			get;
			set;
		}

		public String RecordingFile
		{
			get;
			set;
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

		public Int32 RelativeStopTime
		{
			get;
			set;
		}

		public Int32 NewRelativeStopTime
		{
			get;
			set;
		}

		public String RelativeStopTimeDisplay
		{
			get
			{
				// The stop time shown is StartTime moved forward by NewRelativeStopTime minutes,
				// not by RelativeStopTime. A start of 10:00 with NewRelativeStopTime 45 displays
				// 10:45; a negative value moves it earlier.
				return ProxyUtils.ToDateTimeString(StartTime.AddMinutes(NewRelativeStopTime), DateTimeFormat);
			}
		}

		public RecordingStatus RecordingStatus
		{
			get;
			set;
		}

		public String ExtensionTag
		{
			get;
			set;
		}

		public String AdjustRecording
		{
			get;
			set;
		}

		#endregion
	}
}
