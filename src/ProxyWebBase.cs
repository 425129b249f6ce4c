/*
 * Base for web entities that gives subclasses display-text helpers, which forward user categories
 * and account types to ProxyUtils.
 */
using Proxy.Common.Enums;
using Proxy.Common.Utils;


namespace Proxy.Entity
{
    public abstract class ProxyWebBase : ProxyBase
    {
        protected string GetUserCategoryDisplay(UserCategoryEnum userCategory)
        {
            return ProxyUtils.GetUserCategoryDisplay(userCategory);
        }

        protected string GetAccountTypeDisplay(ProxyAccountType accountType)
        {
            return ProxyUtils.GetAccountTypeDisplay(accountType);
        }
    }
}
