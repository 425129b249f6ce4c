using System.ComponentModel.DataAnnotations;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Collection of trigger rules
    /// </summary>
    public class TriggerRuleCollection : ProxyCollectionBase<TriggerRule>
    { }
}
