/*
 * Plain public-field record of one host connection, extending ProxyBase, with no behaviour: ids,
 * host and address, protocol and port, state flags and start time.
 */
namespace Proxy.Entity.Active
{
    using System;

    public class HostConnectionData : ProxyBase
    {
        public Guid Id;
        public Guid GatewayId;
        public Guid WorkstationId;
        public string HostName;
        public string EncryptionDescription;
        public string IpAddress;
        public string Protocol;
        /// <summary>
        /// Nullable, so a connection may carry no port; readers must check HasValue before using
        /// it.
        /// </summary>
        public int? Port;
        public bool IsEncrypted;
        public bool IsControlConnection;
        public bool IsConnected;
        public bool IsInbound;
        public int HostStatus;
        public DateTime StartTime;
        public int Transience;
        public string IpAddressSortable;
    }
}
