using System;
using System.Linq;
using Proxy.Common.Enums;
using Proxy.Common.Utils;
using static Proxy.Common.Resources.LocalizeManager;

namespace Proxy.Entity.Web
{
    public class HostGroupingRuleItem : SettingItemBase
    {
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public HostGroupingRuleCollection Value { get; set; }
        /// <summary>
        /// Gets or sets the global host grouping group.
        /// </summary>
        public string GlobalHostGroupingGroup { get; set; }
        /// <summary>
        /// Gets or sets the global host grouping group display.
        /// </summary>
        public string GlobalHostGroupingGroupDisplay { get; set; }
        /// <summary>
        /// Gets or sets the global host grouping policy.
        /// </summary>
        public HostGroupingPolicy GlobalHostGroupingPolicy { get; set; }

        /// <summary>
        /// Gets a value indicating whether [group policy additive only].
        /// </summary>
        public bool GroupPolicyAdditiveOnly
        {
            get { return GlobalHostGroupingPolicy == HostGroupingPolicy.AddRuleGroupsIfManaged; }
        }
        
        /// <summary>
        /// Gets a value indicating whether [group policy manage if matched].
        /// </summary>
        public bool GroupPolicyManageIfMatched
        {
            get { return GlobalHostGroupingPolicy == HostGroupingPolicy.ManageHostIfMatched; }
        }

        /// <summary>
        /// Gets a value indicating whether [group policy management].
        /// </summary>
        public bool GroupPolicyManagement
        {
            get { return GlobalHostGroupingPolicy == HostGroupingPolicy.ManageHost; }
        }

        /// <summary>
        /// Gets a value indicating whether [group policy rule groups only].
        /// </summary>
        public bool GroupPolicyRuleGroupsOnly
        {
            get { return GlobalHostGroupingPolicy == HostGroupingPolicy.SetHostRuleGroups; }
        }

        /// <summary>
        /// Gets the group policy additive only value.
        /// </summary>
        public int GroupPolicyAdditiveOnlyValue
        {
            get { return (int)HostGroupingPolicy.AddRuleGroupsIfManaged; }
        }
        
        /// <summary>
        /// Gets the group policy manage if matched value.
        /// </summary>
        public int GroupPolicyManageIfMatchedValue
        {
            get { return (int)HostGroupingPolicy.ManageHostIfMatched; }
        }

        /// <summary>
        /// Gets the group policy management value.
        /// </summary>
        public int GroupPolicyManagementValue
        {
            get { return (int)HostGroupingPolicy.ManageHost; }
        }

        /// <summary>
        /// Gets the group policy rule groups only value.
        /// </summary>
        public int GroupPolicyRuleGroupsOnlyValue
        {
            get { return (int)HostGroupingPolicy.SetHostRuleGroups; }
        }

        /// <summary>
        /// Gets the group policy display.
        /// </summary>
        public string GroupPolicyDisplay
        {
            get
            {
                if (GlobalHostGroupingPolicy == HostGroupingPolicy.AddRuleGroupsIfManaged)
                {
                    return Localize.LocalizeString("IDS_GLOBALGROUPINGPOLICY_ADDITIVE", BrowserLocale);
                }
                else if (GlobalHostGroupingPolicy == HostGroupingPolicy.ManageHostIfMatched)
                {
                    return Localize.LocalizeString("IDS_GLOBALGROUPINGPOLICY_IFMANAGED", BrowserLocale);
                }
                else if (GlobalHostGroupingPolicy == HostGroupingPolicy.ManageHost)
                {
                    return Localize.LocalizeString("IDS_GLOBALGROUPINGPOLICY_MANAGEMENT", BrowserLocale);
                }
                else if (GlobalHostGroupingPolicy == HostGroupingPolicy.SetHostRuleGroups)
                {
                    return Localize.LocalizeString("IDS_GLOBALGROUPINGPOLICY_RULEGROUP", BrowserLocale);
                }
                
                return string.Empty;
            }
        }

        /// <summary>
        /// Translate all group ids to group names
        /// </summary>
        /// <returns>true if all group ids are found as groups, otherwise false</returns>
        public bool TranslateGroupIdToNames(UserGroupCollection refGroups)
        {
            Guid gId;
            bool result = true;
            foreach (HostGroupingRule rule in Value)
            {
                if (Guid.TryParse(rule.Group, out gId))
                {
                    var ug = refGroups.Where(g => g.GroupId == gId).FirstOrDefault();
                    if (ug == null)
                    {
                        result = false;
                        rule.GroupName = rule.Group;
                    }
                    else
                    {
                        rule.GroupName = ug.GroupNameWithParentPath;
                    }
                }
            }

            if (Guid.TryParse(GlobalHostGroupingGroup, out gId))
            {
                var ug = refGroups.Where(g => g.GroupId == gId).FirstOrDefault();
                if (ug == null)
                {
                    result = false;
                    GlobalHostGroupingGroupDisplay = GlobalHostGroupingGroup;
                }
                else
                {
                    GlobalHostGroupingGroupDisplay = ug.GroupNameWithParentPath;
                }
            }

            return result;
        }
    }
}
