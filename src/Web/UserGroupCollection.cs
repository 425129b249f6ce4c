/*
 * Typed collection of UserGroup items that can start empty or be filled from any sequence handed
 * to the base constructor.
 */
using System.Collections.Generic;
using System.Collections;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    public class UserGroupCollection : ProxyCollectionBase<UserGroup>
    {
        public UserGroupCollection()
        {
        }

        public UserGroupCollection(IEnumerable<UserGroup> userGroups)
            : base(userGroups)
        {
        }

    }

}
