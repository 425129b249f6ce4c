/*
 * Holds one row of the active concurrent user list: who is signed in, from which IP and gateway,
 * how many hosts and licenses, and which status images to show. The caller sets the values. The
 * three computed properties derive text from them on each read and store nothing. ConcurrentIdKey
 * turns the GUID into a string key, UserCategoryDisplay defers to the shared helper in
 * ProxyWebBase, and StartTimeDisplay formats StartTime with the row's own DateTimeFormat, so each
 * row carries the format it is shown in.
 */
using System;
using Proxy.Common.Enums;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Active concurrent user entity
    /// </summary>
    public class ActiveConcurrentUser : ProxyWebBase
    {
        /// <summary>
        /// Authenticated user name
        /// </summary>
        public string AuthenticatedUser { get; set; }

        /// <summary>
        /// Identity ID of the user
        /// </summary>
        public int IdentityId { get; set; }

        /// <summary>
        /// Concurrent user GUID
        /// </summary>
        public Guid ConcurrentId { get; set; }

        /// <summary>
        /// Concurrent user id
        /// </summary>
        public string ConcurrentIdKey
        {
            get
            {
                // Guid.ToString() with no format uses the "D" form: 32 lowercase hex digits in
                // hyphen-separated groups, without braces.
                return ConcurrentId.ToString();
            }
        }

        /// <summary>
        /// Gateway that user is connected to
        /// </summary>
        public Guid GatewayId { get; set; }

        /// <summary>
        /// License count
        /// </summary>
        public int LicenseCount { get; set; }

        /// <summary>
        /// IP address of the machine that user is connected from
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// Total number of hosts connected
        /// </summary>
        public int ConnectedHostCount { get; set; }

        /// <summary>
        /// Category of the user ( Normal / Administrator )
        /// </summary>
        public UserCategoryEnum UserCategory { get; set; }

        /// <summary>
        /// User category display
        /// </summary>
        public string UserCategoryDisplay
        {
            get
            {
                // Recomputed on each read, so a later change to UserCategory shows at once.
                return GetUserCategoryDisplay(UserCategory);
            }
        }

        /// <summary>
        /// Unique user identification 
        /// </summary>
        public Guid? WorkstationId { get; set; }

        /// <summary>
        /// Time when the user is logged in
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Date time display format
        /// </summary>
        public string DateTimeFormat { get; set; }

        /// <summary>
        /// Start time display
        /// </summary>
        public string StartTimeDisplay
        {
            get
            {
                // StartTime is a non-nullable DateTime, so an unset value is DateTime.MinValue,
                // and it is still passed to the formatter with whatever DateTimeFormat holds, null
                // included.
                return ProxyUtils.ToDateTimeString(StartTime, DateTimeFormat);
            }
        }

        /// <summary>
        /// Other gateway connection image
        /// </summary>
        public string OtherGWConnectionImage { get; set; }

        /// <summary>
        /// Master gateway connection image
        /// </summary>
        public string MasterGWConnectionImage { get; set; }

        /// <summary>
        /// Recording / playback image
        /// </summary>
        public string RecordingPlaybackImage { get; set; }

        /// <summary>
        /// Gateway RC connection image
        /// </summary>
        public string GatewayRCConnectionImage { get; set; }

        /// <summary>
        /// Client key based connection image
        /// </summary>
        public string WCGatewayConnectionImage { get; set; }

        /// <summary>
        /// Total concurrent user count
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// Flag to control the detailed menu is displayed or not
        /// </summary>
        public bool ViewDetailPermission { get; set; }
    }
}
