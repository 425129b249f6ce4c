/*
 * A dictionary keyed by TKey whose values must be ProxyBase entities with parameterless
 * constructors.
 */
using System.Collections.Generic;


namespace Proxy.Entity
{
    public abstract class ProxyDictionaryBase<TKey, TValue> : Dictionary<TKey, TValue> where TValue : ProxyBase, new() 
    { }
}
