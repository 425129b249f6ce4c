/*
 * Typed collection of recording audit events.
 */
namespace Proxy.Entity.Web
{
	public class ProxyRecordingEventCollection : ProxyCollectionBase<ProxyRecordingEvent>
	{
	}
}
