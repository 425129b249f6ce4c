/*
 * Describes one client connection for display. Times are stored as recorded and shifted by a fixed
 * local offset when shown. The offset and date format can only be set through a constructor; the
 * parameterless one gives a zero offset and an empty format.
 */
using Proxy.Common.Utils;
using System;

namespace Proxy.Entity.Web
{
	public class ProxyConnectionData : ProxyWebBase
	{
		#region Constructors

		public ProxyConnectionData()
		{
			LocalTimeOffset = new TimeSpan();
			DateTimeFormat = string.Empty;
		}

		public ProxyConnectionData(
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

		public DateTime BeginTime
		{
			get;
			set;
		}

		public String BeginTimeDisplay
		{
			get
			{
				// Adds LocalTimeOffset before formatting, so BeginTime 08:00 with an offset of
				// +02:00 shows 10:00. A shift past the DateTime range throws to the caller.
				return ProxyUtils.ToDateTimeString(this.BeginTime.Add(this.LocalTimeOffset), DateTimeFormat);
			}
		}

		public DateTime? AuthTime
		{
			get;
			set;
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
				// A connection with no EndTime shows an empty string.
				if (EndTime.HasValue)
				{
					return ProxyUtils.ToDateTimeString(EndTime.Value.Add(LocalTimeOffset), DateTimeFormat);
				}

				return string.Empty;
			}
		}

		public Boolean ConnectionStatus
		{
			get;
			set;
		}

		public String ApplicationName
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
