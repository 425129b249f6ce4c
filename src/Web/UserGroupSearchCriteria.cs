using System;
using Proxy.Common.Enums;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    public class UserGroupSearchCriteria : ProxyWebBase
    {
        /// <summary>
        /// UserGroupID (customer taxonomy) that contains next level User Group IDs/Access Rule IDs/Workstation IDs
        /// </summary>
        public Guid? GroupId
        {
            get;
            set;
        }

        /// <summary>
        /// UserGroupName "exact" search
        /// </summary>
        public string GroupName
        {
            get;
            set;
        }

        /// <summary>
        /// UserTokenId...
        /// </summary>
        public int TokenId
        {
            get;
            set;
        }

        /// <summary>
        /// User category of the search
        /// </summary>
        public UserCategoryEnum UserCategory
        {
            get;
            set;
        }

        /// <summary>
        /// Group type of the search
        /// </summary>
        public int GroupType
        {
            get;
            set;
        }

        /// <summary>
        /// Data Table column and direction sort action (i.e. StationName ASC...etc.)
        /// </summary>
        public string SortExpression
        {
            get;
            set;
        }

        /// <summary>
        /// Overrides the standard behavior to navigate the group tree past a certain level
        /// </summary>
        public int? MaxLevel
        {
            get;
            set;
        }

        public bool IsAdmin
        {
            get;
            set;
        }

        public bool EncodeGroupName
        {
            get;
            set;
        }
    }


}
