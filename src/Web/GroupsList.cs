/*
 * Carries the settings for one group list: a display mode, a group-id string and an enabled flag,
 * which the three-argument constructor sets together.
 */
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class GroupsList : ProxyWebBase
    {
        public GroupsList()
        { }

        public GroupsList(GroupListDisplayMode displayMode, string groupIds, bool enabled)
        {
            this.DisplayMode = displayMode;
            this.GroupIds = groupIds;
            this.Enabled = enabled;
        }

        public GroupListDisplayMode DisplayMode { get; set; }

        public string GroupIds { get; set; }

        public bool Enabled { get; set; }
    }
}
