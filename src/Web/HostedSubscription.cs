using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Hosted Subscription Entity 
    /// </summary>
    public class HostedSubscription : ProxyWebBase
    {
        /// <summary>
        /// Subscription name.
        /// </summary>
        public string SubscriptionName { get; set; }

        /// <summary>
        /// Concurrent user limit count.
        /// </summary>
        public int ConcurrentUserLimit { get; set; }

        /// <summary>
        /// Managed host limit count.
        /// </summary>
        public int ManagedHostLimit { get; set; }

        /// <summary>
        /// Flag to denote whether the logo was uploaded or not.
        /// </summary>
        public bool LogoUploaded { get; set; }

        /// <summary>
        /// Is edit feature is enabled or not.
        /// </summary>
        public bool EditPermission { get; set; }

        /// <summary>
        /// Is delete feature enabled or not.
        /// </summary>
        public bool DeletePermission { get; set; }

        /// <summary>
        /// Data state of the record.
        /// </summary>
        public DataState DataState { get; set; }
    }
}
