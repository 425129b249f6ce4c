/*
 * Pairs display text with a value for a selectable sort option and holds no logic.
 */
using Proxy.Common.Enums;


namespace Proxy.Entity.Web
{
    public class SortListItem : ProxyWebBase
    {
        public string Text
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }

        public SortListItem(){}
    }

}
