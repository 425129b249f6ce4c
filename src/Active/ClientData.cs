/*
 * Holds one active client connection as public fields: ids for the connection, gateway and
 * process, the client's user, address and machine, how it authenticated, the protocol with an
 * optional port, whether it is encrypted, and when it started.
 */
#region usings

using System;

#endregion

namespace Proxy.Entity.Active
{
    public class ClientData : ProxyBase
    {
        #region public member variables

        public Guid Id;
        public Guid GatewayId;
        public Guid ProcessId;
        public string ApplicationName;
        public string ClientKey;
        public string EncryptionDescription;
        public string ClientUser;
        public string IpAddress;
        public string MachineName;
        public string AuthenticatedUser;
        public string AuthenticationMethod;
        public string Protocol;
        public int? Port;
        public bool IsEncrypted;
        public DateTime StartTime;
        public int IdentityId;
        public string IpAddressSortable;
        public int UserCategory;

        #endregion
    }
}
