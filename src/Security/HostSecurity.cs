using System;
using System.Runtime.Serialization;
using Proxy.Common.Enums;

namespace Proxy.Entity.Security
{
    /// <summary>
    /// Host Security class to define host rights
    /// </summary>	
    [DataContract]
    public class HostSecurity : ProxySecurity
    {
        #region Public Properties

        /// <summary>
        /// Host Id
        /// </summary>
        [DataMember]
        public Guid HostId { get; set; }

        /// <summary>
        /// Data State
        /// </summary>
        [DataMember]
        public DataState DataState { get; set; }

        /// <summary>
        /// Is InheritPermissions?
        /// </summary>
        [DataMember]
        public bool InheritPermissions { get; set; }

        /// <summary>
        /// Host Session Rights
        /// </summary>
        [DataMember]
        public WksSessionRightsCollection SessionRights { get; set; }
        
        /// <summary>
        /// Host Rights
        /// </summary>
        [DataMember]
        public WksHostRightsCollection HostRights { get; set; }

        #endregion

        #region Constructor

        public HostSecurity(Guid hostId)
        {
            this.HostId = hostId;
            this.DataState = DataState.Unchanged;
        }

        #endregion
    }
}
