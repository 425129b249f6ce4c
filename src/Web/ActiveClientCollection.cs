/*
 * Holds active client entries and answers whether one with a given key is present.
 */
using System;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class ActiveClientCollection : ProxyCollectionBase<ActiveClient>
    {
        public bool ClientExists(string clientKey)
        {
            foreach (ActiveClient activeClient in this)
            {
                // The match is ordinal and case-sensitive, and the first hit stops the scan.
                if (activeClient.ClientKey.Equals(clientKey))
                {
                    return true;
                }
            }
            return false;
        }
    }

}
