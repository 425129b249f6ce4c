/*
 * Typed list of poll schedule rows, with no added members.
 */
namespace Proxy.Entity.Web
{
    public class GatewayPollScheduleCollection : ProxyCollectionBase<GatewayPollSchedule>
    {
    }
}
