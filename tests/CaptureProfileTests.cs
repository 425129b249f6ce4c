/*
 * Checks the user-mode capture profiles in three ways. A gateway profile must survive a JSON round
 * trip through ProfileSettingItem.Parse. Custom profiles must build their description text from
 * their own values. Image quality must convert between a JPEG percentage and Hextile bits per
 * pixel, and every asserted number fits bpp = percent × 24 / 100 rounded, with the reverse being
 * percent = bpp × 100 / 24 rounded.
 */
using Proxy.Common.Enums;
using Proxy.Entity.Web;
using Xunit;

namespace Proxy.Entity.Tests
{
    public class CaptureProfileTests
    {
        [Fact]
        public void GatewayProfileJsonReadsBackToAnEqualProfile()
        {
            // A bandwidth limit of 200 is the value the other tests show as Unlimited, so the
            // parsed copy reports a gateway limit of -1 while still keeping 200 itself.
            var profile = new GatewayUserModeProfile
            {
                ProfileId = "0", Description = "Custom", ImageType = ImageType.Hextile, ImageQuality = 75,
                CaptureFrequency = 3, FgPollingFrequency = 2, BgPollingFrequency = 5, BandwidthLimit = 200
            };

            GatewayUserModeProfile read = ProfileSettingItem.Parse(profile.ToJson());

            Assert.Equal(-1, read.GatewayBandWidthLimit);
            Assert.Equal(200, read.BandwidthLimit);
            // Comparing the serialised forms checks every field of the round trip at once, without
            // relying on Equals.
            Assert.Equal(profile.ToJson(), read.ToJson());
            // The profile was built with Hextile, so this passes only if Hextile and IMAGE_HEXTILE
            // compare equal.
            Assert.Equal(ImageType.IMAGE_HEXTILE, read.ImageType);
            // 75 percent × 24 / 100 = 18 bits per pixel.
            Assert.Equal(18, read.ImageQualityValue);
        }

        [Fact]
        public void CustomProfileIsDescribedFromItsValues()
        {
            // ProfileId "0" marks a custom profile, whose display text is composed from its fields
            // rather than taken from Description.
            var hextile = new GatewayUserModeProfile
            {
                ProfileId = "0", ImageType = ImageType.Hextile, ImageQuality = 100,
                CaptureFrequency = 1, FgPollingFrequency = 2, BgPollingFrequency = 3, BandwidthLimit = 200
            };
            Assert.Equal("Custom: Hextile, quality 24 bpp, capture frequency 1, foreground polling 2, background polling 3, bandwidth Unlimited",
                hextile.DescriptionDisplay);
            // Below 200 the limit is printed as a number in KB/sec.
            hextile.BandwidthLimit = 50;
            Assert.EndsWith("bandwidth 50 KB/sec", hextile.DescriptionDisplay);

            var jpeg = new HostUserModeProfile
            {
                ProfileId = "0", ImageType = ImageType.IMAGE_JPEG, ImageQuality = 60,
                CaptureFrequency = 4, FpPollingFrequency = 5, BgPollingFrequency = 6, BandwidthLimit = 100
            };
            Assert.Equal("Custom: JPEG, quality 60%, capture frequency 4, foreground polling 5, background polling 6, bandwidth 100 KB/sec",
                jpeg.DescriptionDisplay);

            // Any other profile id makes DescriptionDisplay return the stored Description
            // unchanged.
            jpeg.ProfileId = "3";
            jpeg.Description = "Low bandwidth";
            Assert.Equal("Low bandwidth", jpeg.DescriptionDisplay);
        }

        [Fact]
        public void ImageQualityMapsBetweenBitsPerPixelAndPercent()
        {
            var gateway = new GatewayUserModeProfile { ImageType = ImageType.Hextile, ImageQuality = 38 };
            // 38 × 24 / 100 = 9.12, shown as 9. Going back, 15 bpp × 100 / 24 = 62.5 rounds to 63,
            // while a JPEG quality passes through unchanged.
            Assert.Equal(9, gateway.ImageQualityValue);
            Assert.Equal(63, gateway.TranslateImageQuality(ImageType.Hextile, 15));
            Assert.Equal(15, gateway.TranslateImageQuality(ImageType.Jpg, 15));
            Assert.Equal(6, gateway.MinImageQuality);
            gateway.ImageType = ImageType.Jpg;
            Assert.Equal(38, gateway.ImageQualityValue);
            Assert.Equal(100, gateway.MaxImageQuality);

            var host = new HostUserModeProfile { ImageType = ImageType.IMAGE_HEXTILE, ImageQuality = 88 };
            // 88 × 24 / 100 = 21.12 gives 21, and 6 × 100 / 24 = 25.
            Assert.Equal(21, host.ImageQualityValue);
            Assert.Equal(25, host.TranslateImageQuality(ImageType.IMAGE_HEXTILE, 6));
            Assert.Equal(3, host.ImageQualitySmallStep);
            host.BandwidthLimit = 200;
            Assert.Equal(-1, host.GatewayBandWidthLimit);
        }
    }
}
