/*
 * Typed collection of active recording rows.
 */
namespace Proxy.Entity.Web
{
	public class ActiveRecordingCollection : ProxyCollectionBase<ActiveRecording>
	{
	}
}
