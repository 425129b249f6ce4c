using System;
using System.Linq;
using Proxy.Common.Enums;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    public class UserSessionSearchCriteria : ProxyWebBase
    {

        /// <summary>
        /// the host station name
        /// </summary>
        public string StationName
        { get; set; }

        /// <summary>
        /// the host computer reporting name
        /// </summary>
        public string MachineName
        { get; set; }

        /// <summary>
        /// RecordingStart is this year, this month, this day, this hour
        /// </summary>
        public DateTime? StartTime
        { get; set; }

        /// <summary>
        /// RecordingEnd is this year, this month, this day, this hour
        /// </summary>
        public DateTime? EndTime
        { get; set; }
        
        /// <summary>
        /// Who started sesson result grp
        /// </summary>
        public string StartedBy
        { get; set; }

        public string StartedByAuthority
        { get; set; }

        /// <summary>
        /// RecordingStart is RecordingSpan(absolute value) years from now
        /// </summary>
        public int? StartRecSpan
        { get; set; }

        /// <summary>
        /// RecordingEnd is RecordingSpan (absolute value) years from now
        /// </summary>
        public int? EndRecSpan
        { get; set; }

        /// <summary>
        /// Navigate to page action
        /// </summary>
        public int PageNumber
        { get; set; }

        /// <summary>
        /// The setting derived from the application (and user) that enables them to see this many rows per page...
        /// </summary>
        public int RowsPerPage
        { get; set; }

        /// <summary>
        /// Data Table column and direction sort action (i.e. StationName ASC...etc.)
        /// </summary>
        public string SortExpression
        { get; set; }

        /// <summary>
        /// The Windows User (recorded as part of the custom data UserReportMap )
        /// </summary>
        public string WorkstationUser
        { get; set; }

        public TimeSpan LocalTimeOffset
        { get; set; }

        public string DateTimeFormat
        { get; set; }

        /// <summary>
        /// The UserCategory for the Session Permission and to set the umbrella group name =>
        /// Machine = MachineName;Activated By = StartedBy;Current Windows User = WorkstationUser (Windows + Grp)
        /// </summary>
        public UserCategoryEnum UserCategory
        { get; set; }

        public string WorkstationId
        { get; set; }
    }

}
