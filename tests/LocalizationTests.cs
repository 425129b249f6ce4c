using Proxy.Common.Enums;
using Proxy.Entity.Web;
using Xunit;

namespace Proxy.Entity.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void HostBoolSettingItemShowsEnglishYesAndNo()
        {
            var item = new HostBoolSettingItem("Beep", HostSettingGroup.General, true, "en-US");
            Assert.Equal("Yes", item.DisplayValue);
            item.Value = false;
            Assert.Equal("No", item.DisplayValue);
        }

        [Fact]
        public void UnknownLocaleFallsBackToEnglish()
        {
            var item = new HostBoolSettingItem("Beep", HostSettingGroup.General, true, "xx-not-a-locale");
            Assert.Equal("Yes", item.DisplayValue);
        }
    }
}
