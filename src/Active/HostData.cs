namespace Proxy.Entity.Active
{
    using System;

    public class HostData : ProxyBase
    {
        #region Fields

        /// <summary>
        ///     The ID.
        /// </summary>
        public Guid Id;

        public Guid GatewayId;

        /// <summary>
        ///     The host key.
        /// </summary>
        public string HostKey;

        /// <summary>
        ///     The encryption description.
        /// </summary>
        public string EncryptionDescription;

        /// <summary>
        ///     The ip address.
        /// </summary>
        public string IpAddress;

        /// <summary>
        ///     The protocol.
        /// </summary>
        public string Protocol;

        /// <summary>
        ///     The port.
        /// </summary>
        public int? Port;

        /// <summary>
        ///     The is encrypted.
        /// </summary>
        public bool IsEncrypted;

        /// <summary>
        ///     The input control id.
        /// </summary>
        public Guid InputControlId;

        /// <summary>
        ///     The enum service.
        /// </summary>
        public int EnumService;

        /// <summary>
        ///     The start time.
        /// </summary>
        public DateTime StartTime;

        /// <summary>
        /// The ip address properly sortable.
        /// </summary>
        public string IpAddressSortable;

        /// <summary>
        /// The station name.
        /// </summary>
        public string StationName;

        #endregion
    }
}

namespace Proxy.Entity.Active
{
    using System;

    /// <summary>
    /// Master Browser Data
    /// </summary>
    public class MasterData : ProxyBase
    {
        #region Fields

        /// <summary>
        /// The ID.
        /// </summary>
        public Guid Id;

        public Guid GatewayId;

        /// <summary>
        /// The process id.
        /// </summary>
        public Guid ProcessId;

        /// <summary>
        /// The application name.
        /// </summary>
        public string ApplicationName;

        /// <summary>
        /// The master id.
        /// </summary>
        public long MasterId;

        /// <summary>
        /// The host key.
        /// </summary>
        public string HostKey;

        /// <summary>
        /// The master key.
        /// </summary>
        public string MasterKey;

        /// <summary>
        /// The encryption description.
        /// </summary>
        public string EncryptionDescription;

        /// <summary>
        /// The master user.
        /// </summary>
        public string MasterUser;

        /// <summary>
        /// The ip address.
        /// </summary>
        public string IpAddress;

        /// <summary>
        /// The machine name.
        /// </summary>
        public string MachineName;

        /// <summary>
        /// The authenticated user.
        /// </summary>
        public string AuthenticatedUser;

        /// <summary>
        /// The protocol.
        /// </summary>
        public string Protocol;

        /// <summary>
        /// The port.
        /// </summary>
        public int? Port;

        /// <summary>
        /// The is encrypted.
        /// </summary>
        public bool IsEncrypted;

        /// <summary>
        /// The has input control.
        /// </summary>
        public bool HasInputControl;

        /// <summary>
        /// The enum service.
        /// </summary>
        public int EnumService;

        /// <summary>
        /// The start time.
        /// </summary>
        public DateTime StartTime;

        /// <summary>
        /// The master's user category.
        /// </summary>
        public int UserCategory;

        /// <summary>
        /// The session key.
        /// </summary>
        public string SessionKey;

        /// <summary>
        /// The authentication package name.
        /// </summary>
        public string AuthPackageName;

        /// <summary>
        /// The identity database id.
        /// </summary>
        public int IdentityId;

        /// <summary>
        /// The master's IP Address properly sortable.
        /// </summary>
        public string IpAddressSortable;

        /// <summary>
        /// The master's category.
        /// </summary>
        public int Category;

        /// <summary>
        /// The station name.
        /// </summary>
        public string StationName;
        #endregion
    }
}
