/*
 * A ProxyBase entity for one login gateway entry, holding server, enabled flag, protocol name,
 * port and a protocol order number.
 */
using System;

namespace Proxy.Entity.Gateway
{
    public class LoginGateway : ProxyBase
    {

        public Guid GatewayId { get; set; }

        public String ServerName { get; set; }

        public Boolean IsEnabled { get; set; }

        public string ProtocolName { get; set; }

        public int Port { get; set; }

        public int ProtocolOrder { get; set; }

    }
}
