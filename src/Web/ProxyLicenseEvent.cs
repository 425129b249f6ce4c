using System;
using Proxy.Common.Enums;
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Class ProxyLicenseEvent.
    /// </summary>
    /// <seealso cref="Proxy.Entity.Web.ProxyWebBase" />
    public class ProxyLicenseEvent : ProxyWebBase
    {
        /// <summary>
        /// Offset from Universal Tome Coordinates
        /// </summary>
        /// <value>The offset.</value>
        public TimeSpan LocalTimeOffset { get; private set; }

        /// <summary>
        /// Gets the format.
        /// </summary>
        /// <value>The format.</value>
        public string DateTimeFormat { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyLicenseEvent" /> class.
        /// </summary>
        public ProxyLicenseEvent()
        {
            this.LocalTimeOffset = TimeSpan.Zero;
            this.DateTimeFormat = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyLicenseEvent" /> class.
        /// </summary>
        /// <param name="localTimeOffset">The local time offset.</param>
        /// <param name="dateTimeFormat">The date time format.</param>
        public ProxyLicenseEvent(TimeSpan localTimeOffset, string dateTimeFormat)
        {
            this.LocalTimeOffset = localTimeOffset;
            this.DateTimeFormat = dateTimeFormat;
        }        

        /// <summary>
        /// Gets or sets a value indicating Event Instance Id.
        /// </summary>
        /// <value>The License event identifier.</value>
        public long LicenseEventId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating Client Workstation Id.
        /// </summary>
        /// <value>The client WKS identifier.</value>
        public string ClientWksId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating Client App Id.
        /// </summary>
        /// <value>The client application identifier.</value>
        public string ClientAppId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating Client IP.
        /// </summary>
        /// <value>The client address.</value>
        public string ClientAddress { get; set; }

        /// <summary>
        /// Gets or sets a value indicating Client User ID.
        /// </summary>
        /// <value>The client user.</value>
        public string ClientUser { get; set; }

        /// <summary>
        /// Gets or sets a value indicating Client User Authority.
        /// </summary>
        /// <value>The client user authority.</value>
        public string ClientUserAuthority { get; set; }

        /// <summary>
        /// Gets or sets a value indicating Limit Exceed Time.
        /// </summary>
        /// <value>The license exceed time.</value>
        public DateTime LicenseExceedTime { get; set; }

        /// <summary>
        /// Gets the license exceed time display.
        /// </summary>
        /// <value>The license exceed time display.</value>
        public string LicenseExceedTimeDisplay
        {
            get { return ProxyUtils.ToDateTimeString(this.LicenseExceedTime.Add(this.LocalTimeOffset), this.DateTimeFormat); }
        }

        /// <summary>
        /// Gets or sets a value indicating Event Instance Id.
        /// </summary>
        /// <value>The event identifier.</value>
        public int EventId { get; set; }

        /// <summary>
        /// Gets the event identifier display.
        /// </summary>
        /// <value>The event identifier display.</value>
        public string EventIdDisplay
        {
            get
            {
                switch (this.EventId)
                {
                    case 700:
                        return "Gateway Admin";

                    case 701:
                        return "Remote Desktop";

                    case 702:
                        return "Limited Admin";

                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the total count.
        /// </summary>
        /// <value>The total count.</value>
        public int TotalCount { get; set; }

        /// <summary>
        /// Gets or sets the user category.
        /// </summary>
        /// <value>The user category.</value>
        public UserCategoryEnum UserCategory { get; set; }

        /// <summary>
        /// Gets the user category display.
        /// </summary>
        /// <value>The user category display.</value>
        public string UserCategoryDisplay
        {
            get
            {
                return this.GetUserCategoryDisplay(this.UserCategory);
            }
        }

        /// <summary>
        /// Gets or sets the maximum license count.
        /// </summary>
        /// <value>The maximum license count.</value>
        public int MaxLicenseCount { get; set; }

        /// <summary>
        /// Gets or sets the name of the user category.
        /// </summary>
        /// <value>The name of the user category.</value>
        public string UserCategoryName { get; set; }

        /// <summary>
        /// Gets or sets the name of the station.
        /// </summary>
        /// <value>The name of the station.</value>
        public string StationName { get; set; }

        /// <summary>
        /// Gets or sets the worksstation identifier.
        /// </summary>
        /// <value>The worksstation identifier.</value>
        public string WorkstationId { get; set; }
    }
}
