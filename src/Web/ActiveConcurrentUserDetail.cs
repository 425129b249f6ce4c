/*
 * Holds one row of the concurrent user detail view: the user-level fields repeated from
 * ActiveConcurrentUser, plus one connection's host, application, client and service data and an
 * image for each service. Most members are caller-set properties; four computed getters turn them
 * into text each time they are read. TargetConnection labels the row by whether HostKey is set,
 * Group picks between the application name and a fixed services label based on IGS and IRP, and
 * the other two format the category and start time. Nothing is cached, so setters can run in any
 * order as long as the values are in place before the getters are read.
 */
using System;
using System.Linq;

using Proxy.Common.Enums;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Encapsulating entity for active concurrent user detail page
    /// </summary>
    public class ActiveConcurrentUserDetail : ProxyWebBase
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
                // Delegates to ProxyWebBase, so it gives the same text as ActiveConcurrentUser for
                // the same category.
                return GetUserCategoryDisplay(UserCategory);
            }
        }

        /// <summary>
        /// Unique user identification 
        /// </summary>
        public Guid? WorkstationId { get; set; }

        /// <summary>
        /// Date time display format
        /// </summary>
        public string DateTimeFormat { get; set; }

        /// <summary>
        /// Time when the user is logged in
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Start time display
        /// </summary>
        public string StartTimeDisplay
        {
            get
            {
                // As in ActiveConcurrentUser, an unset StartTime is DateTime.MinValue and is
                // formatted with the row's DateTimeFormat.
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
        /// Recording or playback connection image
        /// </summary>
        public string RecordingPlaybackImage { get; set; }

        /// <summary>
        /// Image for gateway remote control connection
        /// </summary>
        public string GatewayRCConnectionImage { get; set; }

        /// <summary>
        /// Image for weblaunch gateway
        /// </summary>
        public string WCGatewayConnectionImage { get; set; }

        /// <summary>
        /// Image for input control.
        /// </summary>
        public string ICImage { get; set; }

        /// <summary>
        /// Image for remote control.
        /// </summary>
        public string RCImage { get; set; }

        /// <summary>
        /// Image for chat room.
        /// </summary>
        public string CBImage { get; set; }

        /// <summary>
        /// Image for file transfer.
        /// </summary>
        public string FTImage { get; set; }

        /// <summary>
        /// Image for recording and playback.
        /// </summary>
        public string RPImage { get; set; }

        /// <summary>
        /// Image for remote desktop.
        /// </summary>
        public string RDImage { get; set; }

        /// <summary>
        /// Image for web launch host.
        /// </summary>
        public string CHImage { get; set; }

        /// <summary>
        /// Client workstation id.
        /// </summary>
        public Guid? ClientWorkstationId { get; set; }

        /// <summary>
        /// Application name.
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// Host key.
        /// </summary>
        public string HostKey { get; set; }

        /// <summary>
        /// Process id.
        /// </summary>
        public Guid ProcessId { get; set; }

        /// <summary>
        /// Application group.
        /// </summary>
        public string AppGroup { get; set; }

        /// <summary>
        /// Client key.
        /// </summary>
        public string ClientKey { get; set; }

        /// <summary>
        /// Client host.
        /// </summary>
        public string StationName { get; set; }

        /// <summary>
        /// IGS.
        /// </summary>
        public bool IGS { get; set; }

        /// <summary>
        /// Input control.
        /// </summary>
        public bool IC { get; set; }

        /// <summary>
        /// Service text.
        /// </summary>
        public string ServiceText { get; set; }

        /// <summary>
        /// Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Total data service count.
        /// </summary>
        public int TotalDataServiceCount { get; set; }

        /// <summary>
        /// Total input control count.
        /// </summary>
        public int TotalInputControlCount { get; set; }

        /// <summary>
        /// Grant input control.
        /// </summary>
        public string GrantInputControl { get; set; }

        /// <summary>
        /// Target connection string.
        /// </summary>
        public string TargetConnection
        {
            get
            {
                // IsNullOrEmpty treats null and "" alike, so both give "Client"; any other value,
                // even whitespace such as " ", gives "Master".
                if (!String.IsNullOrEmpty(HostKey))
                    return "Master";
                else
                    return "Client";
            }
        }

        /// <summary>
        /// Group string.
        /// </summary>
        public string Group
        {
            get
            {
                // When IGS or IRP is true, ApplicationName is returned as is, null included.
                // Otherwise the text is "Remote Desktop Services", and the HTML marker titled
                // "License in use" is appended only when no data services are counted but at least
                // one input control is. For example, TotalDataServiceCount 0 with
                // TotalInputControlCount 2 adds the marker, while 1 with 2 does not.
                if (IGS || IRP)
                    return ApplicationName;
                else
                    return "Remote Desktop Services" + (TotalDataServiceCount == 0 && TotalInputControlCount > 0 ? "<p title=\"License in use\" style=\"float:right;\" class=\"appicon check\"><span></span></p>" : string.Empty);
            }
        }

        /// <summary>
        /// RemoteApp Invocation gateway.
        /// </summary>
        public bool IRP { get; set; }

        /// <summary>
        /// Disconnect client.
        /// </summary>
        public string DisconnectClient { get; set; }
    }
}
