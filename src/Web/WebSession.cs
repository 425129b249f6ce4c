/*
 * Describes one web session as a data contract, with its user, client, host and timing, and no
 * logic.
 */
using System;
using System.Runtime.Serialization;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// WebSession class to define properties for each active web session
    /// </summary>
    [DataContract]
    public class WebSession : ProxyWebBase
    {
        #region Public Properties

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public string SessionUser { get; set; }

        [DataMember]
        public string SessionClient { get; set; }

        [DataMember]
        public string SessionHost { get; set; }

        [DataMember]
        public DateTime SessionStart { get; set; }

        /// <summary>
        /// Nullable, so a session can have no end time; SessionActive is stored separately and is
        /// not derived from this value.
        /// </summary>
        [DataMember]
        public DateTime? SessionEnd { get; set; }

        [DataMember]
        public bool SessionActive { get; set; }
        #endregion
    }
}
