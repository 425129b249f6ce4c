/*
 * Extends the account record with the fields a user-category or access-rule screen needs: group
 * memberships, assigned host, permissions and wizard state. Group ids arrive either as one
 * comma-separated string or as an array. Each form has a HashSet view that is rebuilt on every
 * read and used for membership tests. The display properties pick their text from AccountType and
 * UserCategory, so those must be set before the display properties are read.
 */
using System;
using System.Collections.Generic;
using Proxy.Common.Utils;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class UserCategoryData : ProxyAccount
    {

        public string AccountTypeDislay
        {
            get
            {
                // Each named account type maps to its own label, and any value outside the four
                // named cases also falls back to "Unknown".
                switch (this.AccountType)
                {
                    case ProxyAccountType.Invalid:
                        return "Invalid";
                    case ProxyAccountType.User:
                        return "User";
                    case ProxyAccountType.Group:
                        return "Group";
                    case ProxyAccountType.Unknown:
                        return "Unknown";
                    default:
                        return "Unknown";
                }
            }
        }

        public GroupsList GroupsList
        {
            get;
            set;
        }


        /// <summary>
        /// Groud IDs that user is member of.  Format<grpId1>,<grpId2>,
        /// </summary>
        /// 
        public string GroupIds
        {
            get;
            set;
        }


        /// <summary>
        /// User Group IDs "Hash" to test contains.  Format<grp1Id>,<grp2Id>,
        /// </summary>
        /// 
        public HashSet<string> GroupIdsHash
        {
            get
            {
                // A new set is built on each access, so changing the returned set never changes
                // GroupIds, and reading the property inside a loop splits the string again each
                // time.
                HashSet<string> result = new HashSet<string>();

                if (GroupIds != null && GroupIds.Length > 0)
                {
                    // Splitting keeps empty pieces, so the documented trailing comma adds an empty
                    // entry: "g1,g2," gives {"g1", "g2", ""}. Repeated ids collapse into one set
                    // entry.
                    string[] theIds = GroupIds.Split(new char[] { ',' });
                    foreach (string id in theIds)
                        result.Add(id);
                }

                return result;
            }
        }

        /// <summary>
        /// UserCategory SavedGroupIds
        /// </summary>
        public string[] SavedGroupIds
        {
            get;
            set;
        }

        /// <summary>
        /// Saved UserCategory Group IDs "Hash" to test contains
        /// </summary>
        public HashSet<string> SavedGroupIdsHash
        {
            get
            {
                HashSet<string> result = new HashSet<string>();
                // A null or empty array gives an empty set, and duplicates in the array collapse
                // into one entry.
                if (SavedGroupIds != null && SavedGroupIds.Length > 0)
                    foreach (string id in SavedGroupIds)
                        result.Add(id);
                return result;
            }
        }

        public string WorkstationId
        { get; set; }

        public string StationName
        { get; set; }

        public string StationNameExp
        { get; set; }

        public string IpAddress
        { get; set; }

        public UserCategoryEnum UserCategory
        { get; set; }

        public string UserCategoryDisplay
        { get { return GetUserCategoryDisplay(UserCategory);}
        }

        public bool IsLinkDisplay
        {
            get
            {
                // True whenever GroupIds is non-empty, because splitting any non-empty string
                // yields at least one piece; even "," gives a set holding one empty entry.
                return GroupIdsHash.Count > 0;
            }
        }

        public string AssignedTo
        {
            get
            {
                // Group rules show the fixed label from GroupName. Access rules show the host
                // name, or "[No Host Assigned]" when StationName is null or empty. Any other
                // category shows an empty string.
                if (UserCategory == UserCategoryEnum.group)
                {
                    return this.GroupName;
                }
                else if (UserCategory == UserCategoryEnum.access)
                {
                    if (!string.IsNullOrEmpty(StationName))
                    {
                        return StationName;
                    }
                    else
                    {
                        return "[No Host Assigned]";
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string AssignedToExp
        {
            get
            {
                if (UserCategory == UserCategoryEnum.group)
                {
                    return this.GroupName;
                }
                else if (UserCategory == UserCategoryEnum.access)
                {
                    // Unlike AssignedTo, no placeholder is put in here, so a null StationNameExp
                    // is returned as null.
                    return StationNameExp;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string GroupName
        {
            get
            {
                // This is a constant label, not a group's real name; it is what both AssignedTo
                // properties show for group rules.
                return "Group(s)";
            }
        }

        /// <summary>
        /// Access Rule Edit Permission
        /// </summary>
        public bool EditPermission
        {
            get;
            set;
        }

        /// <summary>
        /// Access Rule Delete Permission
        /// </summary>
        public bool DeletePermission
        {
            get;
            set;
        }

        public string DateTimeFormat
        {
            get;
            set;
        }

        /// <summary>
        /// Serves as a step indicator (and iterator) for the Device (Host) Access START...FINISH wizard
        /// </summary>
        public int StepNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Used as an "override" for the Step Number
        /// </summary>
        public bool IsNewRecord
        {
            get;
            set;
        }

        /// <summary>
        /// Property contains the AccessRuleObject model required for the first time visit of the wizard
        /// </summary>
        public NewAce NewAceObject
        {
            get;
            set;
        }

        /// <summary>
        /// AccessRule List BreadCrumb
        /// </summary>
        public string Previous
        {
            get;
            set;
        }

        /// <summary>
        /// AccessRule List BreadCrumb
        /// </summary>
        public string Next
        {
            get;
            set;
        }

        public string NextButtonText
        {
            get;
            set;
        }



    }

}
