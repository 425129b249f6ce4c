namespace Proxy.Entity.Web
{
    /// <summary>
    /// Context menu Link collection object.
    /// </summary>
    public class ContextMenuLinkCollection : ProxyCollectionBase<ContextMenuLink>
    { }
}
