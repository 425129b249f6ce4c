/*
 * Holds a RequiredAdminPassword value with two boolean views. RequireDifferent is true only for
 * RAP_SAME_AS_CONNECT_PASSWORD, and RequireSameAsConnect only for RAP_USE_MASTER_CONNECT.
 */
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class RequireAdminPaswordSettingItem : HostSettingItemBase
    {
        public RequiredAdminPassword Value { get; set; }
        public bool RequireDifferent
        {
            get
            {
                return Value == RequiredAdminPassword.RAP_SAME_AS_CONNECT_PASSWORD;
            }
        }
        public bool RequireSameAsConnect
        {
            get
            {
                return Value == RequiredAdminPassword.RAP_USE_MASTER_CONNECT;
            }
        }
    }
}
