/*
 * Bundles the filters, paging, sorting and display settings for a host search into one data
 * contract. It only carries these values and checks none of them.
 */
using System;
using System.Runtime.Serialization;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// GroupHost class to define required properties for a 
    /// group's host search criteria
    /// </summary>	
    [DataContract]
    public class UserHostSearchCriteria : ProxyWebBase
    {
        #region Public Properties

        [DataMember]
        public Guid GroupId { get; set; }

        [DataMember]
        public string StationName { get; set; }

        [DataMember]
        public string HostPIN { get; set; }

        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public int TokenId { get; set; }

        [DataMember]
        public UserCategoryEnum UserCategory { get; set; }

        [DataMember]
        public bool DisplayAllActiveRecording { get; set; }

        [DataMember]
        public int IdentityId { get; set; }

        /// <summary>
        /// Nullable, so either end of the connect-time window can be left unset.
        /// </summary>
        [DataMember]
        public DateTime? ConnectStartTime { get; set; }

        [DataMember]
        public DateTime? ConnectEndTime { get; set; }

        [DataMember]
        public String HostVersion { get; set; }

        [DataMember]
        public String IpAddress { get; set; }

        /// <summary>
        /// No range is enforced here, so zero or negative paging values pass through as given.
        /// </summary>
        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int RowsPerPage { get; set; }

        [DataMember]
        public string SortExpression { get; set; }

        [DataMember]
        public string LoggedInUser { get; set; }

        /// <summary>
        /// Holds TimeSpan.Zero when it is not set.
        /// </summary>
        [DataMember]
        public TimeSpan LocalTimeOffset { get; set; }

        [DataMember]
        public string DateTimeFormat { get; set; }

        [DataMember]
        public string WorkstationId { get; set; }

        [DataMember]
        public bool EncodeStationName { get; set; }

        [DataMember]
        public string FilterStatus { get; set; }

        #endregion
    }
}
