/*
 * Describes one group entry in a list, with its id, names, and flags and texts for add, remove and
 * move actions. The constructors set the id and name, zero HostTypesSelected, and can also build a
 * combined key from the id and a group type.
 */
using System;

namespace Proxy.Entity.Web
{
    public class GroupsListItem : ProxyWebBase
    {
        public GroupsListItem()
        {

        }

        /// <summary>
        /// The id-and-name constructors leave GroupDdlId null, because only the constructors that
        /// take a group type set it.
        /// </summary>
        public GroupsListItem(Guid groupId, string groupName)
        {
            this.GroupId = groupId;
            this.GroupName = groupName;
            this.HostTypesSelected = 0;
        }

        public GroupsListItem(Guid groupId, string groupName, int groupType)
        {
            this.GroupId = groupId;
            this.GroupName = groupName;
            this.HostTypesSelected = 0;
            // With group type 3, the key is the Guid's default string followed by "_3".
            this.GroupDdlId = groupId.ToString() + "_" + groupType.ToString() + "";
        }

        public GroupsListItem(Guid groupId, string groupName,string groupNameExt, int groupType)
        {
            this.GroupId = groupId;
            this.GroupName = groupName;
            this.GroupNameExt = groupNameExt;
            this.HostTypesSelected = 0;            
            this.GroupDdlId = groupId.ToString() + "_" + groupType.ToString() + "";
        }


        public Guid GroupId { get; set; }

        public string GroupName { get; set; }

        public string GroupNameExt { get; set; }

        /// <summary>
        /// The private setter means only the group-type constructors can give this a value.
        /// </summary>
        public string GroupDdlId { get; private set; }

        public int HostTypesSelected { get; set; }

        public bool AllowAdd { get; set; }

        public bool AllowRemove { get; set; }

        public string RemoveTitle { get; set; }

        public string RemoveString { get; set; }

        public bool AllowMove { get; set; }

        public string MoveTitle { get; set; }

        public string MoveString { get; set; }

       

        public string Misc1 { get; set; }

        public int UC { get; set; }
    }
}
