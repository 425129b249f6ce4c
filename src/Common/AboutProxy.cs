/*
 * Holds the product name and a collection of gateway statistics items.
 */
using Proxy.Entity.Web;

namespace Proxy.Entity.Common
{
    public class AboutProxy
    {
        public string ProductName { get; set; }
        public GatewayStatsItemCollection Items { get; set; }
    }
}
