/*
 * Common base for host setting items. Each new item gets a fresh Guid and starts as SavePending,
 * and subclasses fill Name, Group and BrowserLocale.
 */
using Proxy.Common.Enums;
using System;

namespace Proxy.Entity.Web
{
    public abstract class HostSettingItemBase
    {
        protected HostSettingItemBase()
        {
            Id = Guid.NewGuid();
            Status = DataState.SavePending;
        }
        public Guid Id { get; set; }

        public string Name { get; set; }

        public HostSettingGroup Group { get; set; }

        public DataState Status { get; set; }
        public string BrowserLocale { get; set; }
    }
}
