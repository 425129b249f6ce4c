/*
 * Holds gateway license limits and current usage for display. Each host limit is stored as a count
 * and shown through a text property that turns very large counts into the word unlimited.
 * Concurrent limits are shown as plain numbers. Current-usage values arrive already as text, set
 * by the caller.
 */
using System;

namespace Proxy.Entity.Web
{
	public class GatewayLicense : ProxyLicense
	{
		#region Properties

		public Int32 MaxManagedHostsCount
		{
			get;
			set;
		}

		public String MaxManagedHosts
		{
			get
			{
				// Counts of 999999 or more read as unlimited; anything lower, negatives included,
				// is shown as the number. So 999998 shows 999998 and 999999 shows unlimited. The
				// TS, HD and VDI limits below use the same cut-off.
				if(MaxManagedHostsCount < 999999)
				{
					return MaxManagedHostsCount.ToString();
				}

				return "unlimited";
			}
		}

		public Int32 MaxManagedHostsTSCount
		{
			get;
			set;
		}

		public String MaxManagedHostsTS
		{
			get
			{
				if (MaxManagedHostsTSCount < 999999)
				{
					return MaxManagedHostsTSCount.ToString();
				}

				return "unlimited";
			}
		}

		public Int32 MaxManagedHostsHDCount
		{
			get;
			set;
		}

		public String MaxManagedHostsHD
		{
			get
			{
				if (MaxManagedHostsHDCount < 999999)
				{
					return MaxManagedHostsHDCount.ToString();
				}

				return "unlimited";
			}
		}

		public Int32 MaxManagedHostsVDICount
		{
			get;
			set;
		}

		public String MaxManagedHostsVDI
		{
			get
			{
				if (MaxManagedHostsVDICount < 999999)
				{
					return MaxManagedHostsVDICount.ToString();
				}

				return "unlimited";
			}
		}

		public Int32 MaxConcurrentAdminsCount
		{
			get;
			set;
		}

		public String MaxConcurrentAdmins
		{
			get
			{
				// Concurrent limits have no unlimited cut-off, so a count of 999999 is shown as
				// that number.
				return MaxConcurrentAdminsCount.ToString();
			}
		}

		public Int32 MaxConcurrentMastersCount
		{
			get;
			set;
		}

		public String MaxConcurrentMasters
		{
			get
			{
				return MaxConcurrentMastersCount.ToString();
			}
		}

		public Int32 MaxConcurrentUsersCount
		{
			get;
			set;
		}

		public String MaxConcurrentUsers
		{
			get
			{
				return MaxConcurrentUsersCount.ToString();
			}
		}

		public String CurrentManagedHosts
		{
			get;
			set;
		}

		public String CurrentManagedHostsTS
		{
			get;
			set;
		}

		public String CurrentManagedHostsHDSession
		{
			get;
			set;
		}

		public String CurrentManagedHostsHDPinned
		{
			get;
			set;
		}

		public String CurrentManagedHostsVDI
		{
			get;
			set;
		}

		public String CurrentManagedHostsMobile
		{
			get;
			set;
		}

		public String CurrentConcurrentAdmins
		{
			get;
			set;
		}

		public String CurrentConcurrentMasters
		{
			get;
			set;
		}

		public String CurrentConcurrentUsers
		{
			get;
			set;
		}

		public String CurrentConcurrentLimitedAdmins
		{
			get;
			set;
		}

		public Boolean SupportHostOnDemand
		{
			get;
			set;
		}

		public Int32 LicenseModel
		{
			get;
			set;
		}
		public Boolean AutoRecordingSupported
		{
			get;
			set;
		}

		public Boolean RecordingSupported
		{
			get;
			set;
		}

		#endregion Properties
	}
}
