using System;
using Proxy.Common.Enums;
using Proxy.Common.Utils;
using static Proxy.Common.Resources.LocalizeManager;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Defines a host grouping rule
    /// </summary>
    public class HostGroupingRule : ProxyWebBase
    {
        
        #region Public

        /// <summary>
        /// Gets or sets the search domains.
        /// </summary>
        public DomainInfoCollection SearchDomains { get; set; }
        /// <summary>
        /// Gets or sets the gateway domain.
        /// </summary>
        public string GatewayDomain { get; set; }
        /// <summary>
        /// Gets or sets the browser locale.
        /// </summary>
        public string BrowserLocale { get; set; }
        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// Gets or sets the group.
        /// </summary>
        public string Group { get; set; }
        /// <summary>
        /// Gets or sets the name of the group.
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// Gets the name of the group name for display.
        /// </summary>
        public string GroupNameDisplay
        {
            get { return ProxyUtils.DecodeString(GroupName); }
        }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// Gets or sets the type of the rule.
        /// </summary>
        public HostGroupingRuleType RuleType { get; set; }
        /// <summary>
        /// Gets or sets the state of the data.
        /// </summary>
        public DataState DataState { get; set; }

        public bool ExtraInfo { get; set; }
        
        public string TextOne
        {
            get
            {
                if (RuleType == HostGroupingRuleType.Domains)
                {
                    return Content;
                }
                else if (RuleType == HostGroupingRuleType.Tags)
                {
                    if (!string.IsNullOrEmpty(Content))
                        return Content.Split(',')[0];

                    return string.Empty;
                }
                else if (RuleType == HostGroupingRuleType.IPv4)
                {
                    if (!string.IsNullOrEmpty(Content))
                        return Content.Substring(0, Content.IndexOf('('));

                    return string.Empty;
                }
                else if (RuleType == HostGroupingRuleType.SearchDomains)
                {
                    return Content;
                }

                return string.Empty;
            }
        }

        public string TextTwo
        {
            get
            {
                if (RuleType == HostGroupingRuleType.Domains)
                {
                    return string.Empty;
                }
                else if (RuleType == HostGroupingRuleType.Tags)
                {
                    if (!string.IsNullOrEmpty(Content))
                        return Content.Split(',')[1];

                    return string.Empty;
                }
                else if (RuleType == HostGroupingRuleType.IPv4)
                {
                    if (!string.IsNullOrEmpty(Content))
                        return Content.Substring(Content.IndexOf('(') + 1,
                            Content.IndexOf(')') - (Content.IndexOf('(') + 1));

                    return "0";
                }
                else if (RuleType == HostGroupingRuleType.SearchDomains)
                {
                    return string.Empty;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the type of the rule type display.
        /// </summary>
        public string RuleTypeDisplay
        {
            get
            {
                if (RuleType == HostGroupingRuleType.Domains)
                {
                    return Localize.LocalizeString("IDS_HOSTGROUPINGRULE_AD", BrowserLocale);
                }
                else if (RuleType == HostGroupingRuleType.Tags)
                {
                    return Localize.LocalizeString("IDS_HOSTGROUPINGRULE_TAG", BrowserLocale);
                }
                else if (RuleType == HostGroupingRuleType.IPv4)
                {
                    return Localize.LocalizeString("IDS_HOSTGROUPINGRULE_IPV4", BrowserLocale);
                }
                else if (RuleType == HostGroupingRuleType.SearchDomains)
                {
                    return Localize.LocalizeString("IDS_HOSTGROUPINGRULE_ADSG", BrowserLocale);
                }

                return string.Empty;
            }
        }
        /// <summary>
        /// Gets the edit rule title.
        /// </summary>
        public string EditRuleTitle
        {
            get
            {
                if (RuleType == HostGroupingRuleType.Domains)
                {
                   return string.Format("{0} {1} {2}", "Edit", Localize.LocalizeString("IDS_HOSTGROUPINGRULE_AD", BrowserLocale), "Rule");
                }
                else if (RuleType == HostGroupingRuleType.Tags)
                {
                    return string.Format("{0} {1} {2}", "Edit", Localize.LocalizeString("IDS_HOSTGROUPINGRULE_TAG", BrowserLocale), "Rule");
                }
                else if (RuleType == HostGroupingRuleType.IPv4)
                {
                    return string.Format("{0} {1} {2}", "Edit", Localize.LocalizeString("IDS_HOSTGROUPINGRULE_IPV4", BrowserLocale), "Rule");
                }
                else if (RuleType == HostGroupingRuleType.SearchDomains)
                {
                    return string.Format("{0} {1} {2}", "Edit", Localize.LocalizeString("IDS_HOSTGROUPINGRULE_ADSG", BrowserLocale), "Rule");
                }

                return "Edit Rule";
            }
        }

        /// <summary>
        /// Gets the host grouping rule display.
        /// </summary>
        public string RuleDisplay
        {
            get
            {
                var content = Content;

                var cIdx = content.IndexOf('|');
                if (cIdx > 0)
                {
                    content = content.Substring(0, cIdx); // hide the extra information if any after the '|' divider
                }

                return string.Format("{0}, {1}", content, GroupName);
            }
        }

        /// <summary>
        /// Gets the host grouping only rule display.
        /// </summary>
        public string RuleContentDisplay
        {
            get
            {
                var content = Content;

                var cIdx = content.IndexOf('|');
                if (cIdx > 0)
                {
                    content = content.Substring(0, cIdx); // hide the extra information if any after the '|' divider
                }

                return content;
            }
        }

        #endregion
    }

    /// <summary>
    /// Defines a collection of Host grouping rules.
    /// </summary>
    public class HostGroupingRuleCollection : ProxyCollectionBase<HostGroupingRule>
    {
    }
}
