/*
 * A ProxyBase entity describing one gateway by Guid, display and server names, run-as account and
 * a version string.
 */
using System;

namespace Proxy.Entity.Gateway
{
    public class Gateway : ProxyBase
    {
        public Guid GatewayId { get; set; }

        public String DisplayName { get; set; }

        public String ServerName { get; set; }

        public String RunAs { get; set; }

        public string GatewayVersion { get; set; }
    }
}
