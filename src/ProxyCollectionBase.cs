using System.Collections.Generic;


namespace Proxy.Entity
{
    /// <summary>
    /// Entity Layer collection base class
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class ProxyCollectionBase<T> : List<T> where T : ProxyBase, new()
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyCollectionBase&lt;T&gt;"/> class.
        /// </summary>
        public ProxyCollectionBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyCollectionBase&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="entityList">The entity list.</param>
        public ProxyCollectionBase(IEnumerable<T> entityList)
            : base(entityList)
        {
        }
    }
}
