/*
 * Xunit tests for the display side of group entities. They cover group type labels, type checks
 * that ignore flag bits, HTML encoding of names, parsing and labels of grouping rules, turning
 * group ids into names, auto-recording lists, and the assignment text of user categories. Each
 * test builds its own objects, and Groups() returns a new collection on every call, so no state
 * passes from one test to another.
 */
using System;
using Proxy.Common.Enums;
using Proxy.Entity.Web;
using Xunit;

namespace Proxy.Entity.Tests
{
    public class GroupTests
    {
        /// <summary>
        /// Fixed ids let rules and lists point at the groups that Groups() builds; the two ids
        /// differ only in their last digit.
        /// </summary>
        private static readonly Guid Sales = new Guid("10000000-0000-0000-0000-000000000001");
        private static readonly Guid Support = new Guid("10000000-0000-0000-0000-000000000002");

        /// <summary>
        /// Sales has a parent path and Support has none, so the tests can see both name forms:
        /// "Sales (in Company/East)" and plain "Support".
        /// </summary>
        private static UserGroupCollection Groups()
        {
            return new UserGroupCollection
            {
                new UserGroup { GroupId = Sales, GroupName = "Sales", GroupParentPath = "Company/East" },
                new UserGroup { GroupId = Support, GroupName = "Support" }
            };
        }

        /// <summary>
        /// Each row pairs a base kind and its flags with the expected label, and the label depends
        /// on the whole combination. AllHosts reads "System" with the System flag but "Managed"
        /// with Sticky. TsInstalledHostRecordingsUnmanaged reads "Diagnostic" alone but "Recordings
        /// of Host for RDS" with Sticky. MyHosts alone has no label of its own and falls back to
        /// "Unknown".
        /// </summary>
        [Theory]
        [InlineData(GroupType.Normal, "User Defined")]
        [InlineData(GroupType.AllHosts | GroupType.System, "System")]
        [InlineData(GroupType.MyHosts | GroupType.ActiveDirectory, "Active Directory")]
        [InlineData(GroupType.AllHosts | GroupType.Sticky, "Managed")]
        [InlineData(GroupType.SystemInfo, "System Info")]
        [InlineData(GroupType.TsInstalledHostRecordingsUnmanaged, "Diagnostic")]
        [InlineData(GroupType.TsInstalledHostRecordingsUnmanaged | GroupType.Sticky, "Recordings of Host for RDS")]
        [InlineData(GroupType.Transient, "Transient Hosts")]
        [InlineData(GroupType.TerminalServices, "Remote Desktop Services (RDS)")]
        [InlineData(GroupType.Unmanaged, "Unmanaged")]
        [InlineData(GroupType.MyHosts, "Unknown")]
        public void GroupTypeIsShownByItsBaseKindAndFlags(GroupType type, string display)
        {
            Assert.Equal(display, new UserGroup { GroupType = type }.GroupTypeDisplay);
        }

        [Fact]
        public void GroupAndNodeTypeChecksIgnoreTheFlagBits()
        {
            // TerminalServices combined with Sticky still counts as TerminalServices, and Sticky
            // is reported separately, so each kind check compares the type with its flag bits
            // removed.
            var node = new UserGroupNode { GroupType = GroupType.TerminalServices | GroupType.Sticky };
            Assert.True(node.IsGroupTypeTerminalServices);
            Assert.True(node.IsGroupTypeSticky);
            Assert.False(node.IsGroupTypeSystem);
            Assert.False(node.IsGroupTypeNormal);

            // The same flag masking is checked on UserGroup, using MyHosts with the System flag;
            // the ampersand in the name then tests encoding.
            var group = new UserGroup { GroupType = GroupType.MyHosts | GroupType.System, GroupName = "A&B" };
            Assert.True(group.IsGroupTypeMyHosts);
            Assert.True(group.IsGroupTypeSystem);
            Assert.False(group.IsGroupTypeAD);
            // The encoded name turns & into an HTML entity. The name with parent path stays raw
            // and, since no parent path is set, is just the name.
            Assert.Equal("A&amp;B", group.GroupNameEncoded);
            Assert.Equal("A&B", group.GroupNameWithParentPath);
            Assert.Equal("A&amp;B", new UserGroupModel { GroupName = "A&B" }.GroupNameEncoded);
        }

        [Fact]
        public void GroupingRulesAreDescribed()
        {
            // Tag content is split at its first comma: "Dept" goes to TextOne and everything after
            // it, pipe included, goes to TextTwo. RuleDisplay and RuleContentDisplay drop the text
            // after the pipe. GroupNameDisplay decodes the entity back to "Sales & Co", while
            // RuleDisplay keeps it encoded.
            var tag = new HostGroupingRule { BrowserLocale = "en-US", RuleType = HostGroupingRuleType.Tags, Content = "Dept,Sales|extra", GroupName = "Sales &amp; Co" };
            Assert.Equal("Tag", tag.RuleTypeDisplay);
            Assert.Equal("Dept", tag.TextOne);
            Assert.Equal("Sales|extra", tag.TextTwo);
            Assert.Equal("Dept,Sales, Sales &amp; Co", tag.RuleDisplay);
            Assert.Equal("Dept,Sales", tag.RuleContentDisplay);
            Assert.Equal("Sales & Co", tag.GroupNameDisplay);
            Assert.Equal("Edit Tag Rule", tag.EditRuleTitle);

            var ipv4 = new HostGroupingRule { BrowserLocale = "en-US", RuleType = HostGroupingRuleType.IPv4, Content = "10.0.0.0(256)" };
            Assert.Equal("10.0.0.0", ipv4.TextOne);
            Assert.Equal("256", ipv4.TextTwo);
            Assert.Equal("IPv4 address", ipv4.RuleTypeDisplay);
            // With empty content the count falls back to "0" rather than to empty text.
            ipv4.Content = "";
            Assert.Equal("0", ipv4.TextTwo);

            var domain = new HostGroupingRule { BrowserLocale = "en-US", RuleType = HostGroupingRuleType.SearchDomains, Content = "corp.example" };
            Assert.Equal("corp.example", domain.TextOne);
            Assert.Equal("Active Directory search domain", domain.RuleTypeDisplay);
            // A rule type outside the named kinds (8 here) gets the generic title.
            Assert.Equal("Edit Rule", new HostGroupingRule { RuleType = (HostGroupingRuleType)8 }.EditRuleTitle);
        }

        [Fact]
        public void RuleItemTranslatesGroupIdsAndShowsItsPolicy()
        {
            // The three rules cover three id forms: Sales written in braced "B" format, a
            // well-formed id that matches no group, and a string that is not a Guid at all.
            var item = new HostGroupingRuleItem
            {
                BrowserLocale = "en-US",
                GlobalHostGroupingPolicy = HostGroupingPolicy.ManageHostIfMatched,
                GlobalHostGroupingGroup = Support.ToString(),
                Value = new HostGroupingRuleCollection
                {
                    new HostGroupingRule { Group = Sales.ToString("B") },
                    new HostGroupingRule { Group = "20000000-0000-0000-0000-000000000009" },
                    new HostGroupingRule { Group = "not-a-guid", GroupName = "kept" }
                }
            };

            // The call is expected to return false for this mix but still to name what it can.
            // Sales gets its name with the parent path, the unknown id keeps its own text as the
            // name, and the unparseable entry leaves its existing GroupName untouched.
            Assert.False(item.TranslateGroupIdToNames(Groups()));
            Assert.Equal("Sales (in Company/East)", item.Value[0].GroupName);
            Assert.Equal("20000000-0000-0000-0000-000000000009", item.Value[1].GroupName);
            Assert.Equal("kept", item.Value[2].GroupName);
            // The global group is stored as a plain Guid string and resolves to "Support", which
            // has no parent path.
            Assert.Equal("Support", item.GlobalHostGroupingGroupDisplay);
            Assert.Equal("Manage hosts that match a rule", item.GroupPolicyDisplay);
            Assert.True(item.GroupPolicyManageIfMatched);
            item.GlobalHostGroupingPolicy = HostGroupingPolicy.SetHostRuleGroups;
            Assert.Equal("Set host groups from the rules", item.GroupPolicyDisplay);
            // A policy value outside the known ones shows as empty text.
            item.GlobalHostGroupingPolicy = (HostGroupingPolicy)9;
            Assert.Equal(string.Empty, item.GroupPolicyDisplay);
        }

        [Fact]
        public void AutoRecordingListsNameTheirGroupsAndUsers()
        {
            // Value is a comma-separated list of ids. The "x" entry is not a Guid and is skipped,
            // and the names come out in the order of the ids.
            var groups = new AutoRecordingGroupsList { Value = Support + ",x," + Sales, AutoRecordingEnabled = true };
            Assert.True(groups.TranslateGroupIdToNames(Groups()));
            Assert.Equal("Support,Sales (in Company/East)", groups.GroupsDisplayList);
            // The dialog takes its mode from the list type and copies the raw id string and the
            // enabled flag.
            GroupsList dialog = groups.GroupsListDialog;
            Assert.Equal(GroupListDisplayMode.AutoRecordingGroupsList, dialog.DisplayMode);
            Assert.Equal(groups.Value, dialog.GroupIds);
            Assert.True(dialog.Enabled);

            // A freshly made id matches no group, so the translation reports false. The display
            // list then becomes empty instead of showing the raw id, unlike the rule item above.
            groups.Value = Guid.NewGuid().ToString();
            Assert.False(groups.TranslateGroupIdToNames(Groups()));
            Assert.Equal(string.Empty, groups.GroupsDisplayList);

            // The user display joins account names with a bare comma and no space.
            var users = new AutoRecordingUsersList { Value = new ProxyAccountCollection { new ProxyAccount { AccountName = "ann" }, new ProxyAccount { AccountName = "bob" } } };
            Assert.Equal("ann,bob", users.UsersDisplayList);
        }

        [Fact]
        public void UserCategoryDataShowsAssignmentsAndGroupIds()
        {
            // An access entry with an empty station name shows the "[No Host Assigned]"
            // placeholder, while the expression field is shown exactly as set.
            var access = new UserCategoryData { UserCategory = UserCategoryEnum.access, StationName = "", StationNameExp = "HOST*", GroupIds = "g1,g2" };
            Assert.Equal("[No Host Assigned]", access.AssignedTo);
            Assert.Equal("HOST*", access.AssignedToExp);
            Assert.Equal("Access", access.UserCategoryDisplay);
            Assert.True(access.IsLinkDisplay);
            // The comma-separated GroupIds string becomes a set with one entry per id.
            Assert.True(access.GroupIdsHash.SetEquals(new[] { "g1", "g2" }));
            access.StationName = "HOST1";
            Assert.Equal("HOST1", access.AssignedTo);

            // A group entry shows "Group(s)" in both assignment fields whatever the station names
            // are, and it is not rendered as a link.
            var group = new UserCategoryData { UserCategory = UserCategoryEnum.group, SavedGroupIds = new[] { "g3" } };
            Assert.Equal("Group(s)", group.AssignedTo);
            Assert.Equal("Group(s)", group.AssignedToExp);
            Assert.False(group.IsLinkDisplay);
            Assert.Contains("g3", group.SavedGroupIdsHash);
            // A category value outside the enum's names (5 here) gives empty assignment text.
            Assert.Equal(string.Empty, new UserCategoryData { UserCategory = (UserCategoryEnum)5 }.AssignedTo);
        }
    }
}
