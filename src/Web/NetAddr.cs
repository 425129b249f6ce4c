using System;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Defines a Net Address.
    /// </summary>
    public class NetAddr : ProxyWebBase
    {
        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        public string Addr { get; set; }
        /// <summary>
        /// Gets or sets the Custom address.
        /// </summary>
        public string Custom { get; set; }
    }

    /// <summary>
    /// Defines an Net Address
    /// </summary>
    public class NetAddrCollection : ProxyCollectionBase<NetAddr>
    {
    }
}
