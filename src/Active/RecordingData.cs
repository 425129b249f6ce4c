namespace Proxy.Entity.Active
{
    using System;

    /// <summary>
    ///     The recording data.
    /// </summary>
    public class RecordingData : ProxyBase
    {
        #region Fields

        /// <summary>
        ///     The id.
        /// </summary>
        public System.Guid Id;

        public System.Guid GatewayId;

        /// <summary>
        ///     The process id.
        /// </summary>
        public System.Guid ProcessId;

        /// <summary>
        ///     The host key.
        /// </summary>
        public string HostKey;

        /// <summary>
        ///     The workstation id.
        /// </summary>
        public System.Guid WorkstationId;

        /// <summary>
        ///     The workstation user.
        /// </summary>
        public string WorkstationUser;

        /// <summary>
        ///     The session key.
        /// </summary>
        public Guid? SessionKey;

        /// <summary>
        ///     The session based.
        /// </summary>
        public bool SessionBased;

        /// <summary>
        ///     The recording file.
        /// </summary>
        public string RecordingFile;

        /// <summary>
        ///     The start time.
        /// </summary>
        public DateTime StartTime;

        /// <summary>
        ///     The relative stop time.
        /// </summary>
        public int RelativeStopTime;

        /// <summary>
        ///     The recording status.
        /// </summary>
        public int RecordingStatus;

        /// <summary>
        ///     The started by.
        /// </summary>
        public string StartedBy;

        /// <summary>
        /// The client ip address.
        /// </summary>
        public string ClientIpAddress;

        /// <summary>
        /// The client application name.
        /// </summary>
        public string ApplicationName;

        /// <summary>
        /// The extension tag.
        /// </summary>
        public string ExtensionTag;

        /// <summary>
        /// The identity database id.
        /// </summary>
        public int IdentityId;

        /// <summary>
        /// The client IP Address properly sortable.
        /// </summary>
        public string ClientIpAddressSortable;

        /// <summary>
        /// The station name.
        /// </summary>
        public string StationName;

        #endregion
    }
}
