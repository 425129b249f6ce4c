using System;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Class ActiveHostCollection.
    /// </summary>
    public class ActiveHostCollection : ProxyCollectionBase<ActiveHost>
    {
        /// <summary>
        /// Determines whether the current Collection includes a master client with the specified master key.
        /// </summary>
        /// <param name="masterKey">The master key.</param>
        /// <returns><c>true</c> if the specified master key is a master; otherwise, <c>false</c>.</returns>
        public bool MasterExists(string masterKey)
        {
            foreach (ActiveHost host in this)
            {
                if (host.MasterKey.Equals(masterKey))
                    return true;
            }

            return false;
        }
    }
}
