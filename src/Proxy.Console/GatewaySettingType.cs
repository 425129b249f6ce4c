/*
 * Kinds of gateway setting rows. A row of SettingType 2 is drawn as a host-page row by
 * Proxy.Entity.Gateway.SettingItem.Group, so the gateway's plain text rows use another value.
 */
namespace Proxy.Console
{
    public static class GatewaySettingType
    {
        public const int StringType = 1;
    }
}
