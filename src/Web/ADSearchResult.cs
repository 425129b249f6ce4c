/*
 * Holds one account found by a directory search: its names, email address, id, authority and
 * account type, with no logic of its own.
 */
using Proxy.Common.Enums;


namespace Proxy.Entity.Web
{
    public class ADSearchResult : ProxyWebBase
    {
        public string AccountName
        { get; set; }

        public string DisplayName
        { get; set; }

        public string EmailAddress
        { get; set; }

        public string AccountId
        { get; set; }

        public string AccountAuthority
        { get; set; }

        public ProxyAccountType AccountType
        { get; set; }
    }

}
