/*
 * Typed collection of ProxyConfig entries with only a default constructor.
 */
namespace Proxy.Entity.Common
{
    public class ProxyConfigCollection : ProxyCollectionBase<ProxyConfig>
    {
        #region ctors

        public ProxyConfigCollection()
        {
        }

        #endregion
    }
}
