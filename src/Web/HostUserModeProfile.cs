/*
 * Holds one user-mode display profile: bandwidth, polling and capture frequencies, image type and
 * quality, with fixed slider bounds for each. BandwidthLimit maps a stored -1 to 200 and back,
 * while GatewayBandWidthLimit exposes the raw field. DescriptionDisplay builds a localized summary
 * for profile "0" and otherwise returns Description. Hextile image quality is stored as an index
 * into HostSetting lookup tables.
 */
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Enums;
using System;
using Proxy.Common.Utils;
using System.ComponentModel.DataAnnotations;

namespace Proxy.Entity.Web
{
    public class HostUserModeProfile : ProxyWebBase
    {
        private int _bandwidthLimit;
        private int _imageQuality;
        /// <summary>
        /// Reads and writes the raw field directly, so it sees -1 where BandwidthLimit shows 200.
        /// </summary>
        public int GatewayBandWidthLimit
        {
            get
            {
                return _bandwidthLimit;
            }
            set
            {
                _bandwidthLimit = value;
            }
        }
        /// <summary>
        /// 200 is the slider maximum and is stored as -1. Setting 200 stores -1, and reading -1
        /// returns 200. Other values pass through unchanged, so assigning -1 directly also reads
        /// back as 200.
        /// </summary>
        public int BandwidthLimit
        {
            get
            {
                if (_bandwidthLimit == -1)
                    return 200;
                return _bandwidthLimit;
            }
            set
            {
                if (value == 200)
                    _bandwidthLimit = -1;
                else
                    _bandwidthLimit = value;
            }
        }

        public int BgPollingFrequency { get; set; }

        public int CaptureFrequency { get; set; }

        public string Description { get; set; }

        public string BrowserLocale { get; set; }
        public string DescriptionDisplay
        {
            get
            {
                // Only profile id "0" gets the generated summary, and ProfileId must be non-null
                // for Equals to be called. Profile "0" with an image type other than hextile or
                // JPEG falls through to Description.
                if (ProfileId.Equals("0"))
                {
                    if (ImageType == ImageType.IMAGE_HEXTILE)
                    {
                        // Both branches use the same format key. Hextile shows quality with "
                        // bpp", and JPEG shows it with "%". Bandwidth 200 shows the unlimited
                        // text; otherwise, for example, 50 becomes "50 KB/sec".
                        return string.Format(Localize.LocalizeString("IDS_CUSTOM_HEXTILE_PROFILE_FMT", BrowserLocale),
                                Localize.LocalizeString("IDS_USERMODEPROFILE_DEFAULT_CUSTOM", BrowserLocale),
                                Localize.LocalizeString("IDS_IMAGETYPE_HEXTILE", BrowserLocale),
                                ImageQualityValue.ToString() + " bpp",
                                CaptureFrequency, FpPollingFrequency, BgPollingFrequency,
                                BandwidthLimit == 200 ? Localize.LocalizeString("IDS_BANDWIDTH_UNLIMITED", BrowserLocale) : BandwidthLimit.ToString() + " KB/sec");
                    }
                    else if (ImageType == ImageType.IMAGE_JPEG)
                    {
                        return string.Format(Localize.LocalizeString("IDS_CUSTOM_HEXTILE_PROFILE_FMT", BrowserLocale),
                                Localize.LocalizeString("IDS_USERMODEPROFILE_DEFAULT_CUSTOM", BrowserLocale),
                                Localize.LocalizeString("IDS_IMAGETYPE_JPEG", BrowserLocale),
                                ImageQualityValue.ToString() + "%",
                                CaptureFrequency, FpPollingFrequency, BgPollingFrequency,
                                BandwidthLimit == 200 ? Localize.LocalizeString("IDS_BANDWIDTH_UNLIMITED", BrowserLocale) : BandwidthLimit.ToString() + " KB/sec");
                    }
                }
                return Description;
            }
        }
        public int FpPollingFrequency { get; set; }

        public int ImageQuality
        {
            get
            {
                return _imageQuality;
            }
            set
            {
                _imageQuality = value;
            }

        }

        /// <summary>
        /// For hextile, the stored value is used as an index into HostSetting.ImageQualityDisplay,
        /// so it must be a valid index there. Other image types return the stored value as is.
        /// </summary>
        public int ImageQualityValue
        {
            get
            {
                if (ImageType == ImageType.IMAGE_HEXTILE)
                    return HostSetting.ImageQualityDisplay[_imageQuality];
                return _imageQuality;
            }
        }

        /// <summary>
        /// For hextile, maps inVal through HostSetting.ImageQualityTransform. Other image types
        /// return inVal unchanged.
        /// </summary>
        public int TranslateImageQuality(ImageType imageType, int inVal)
        {
            if (imageType == ImageType.IMAGE_HEXTILE)
            {
                return HostSetting.ImageQualityTransform[inVal];
            }
            return inVal;
        }


        public ImageType ImageType { get; set; }

        public string ProfileId { get; set; }

        /// <summary>
        /// Bandwidth slider runs from 20 to 200 with small step 2. The large step of 180 equals max
        /// minus min, so one large step spans the whole range.
        /// </summary>
        public int MinBandwidthLimit { get { return 20; } }
        public int MaxBandwidthLimit { get { return 200; } }
        public int BandwidthLimitSmallStep { get { return 2; } }
        public int BandwidthLimitLargeStep { get { return 180; } }


        /// <summary>
        /// The background polling, foreground polling and capture sliders each run from 1 to 10.
        /// Their large step of 9 likewise spans the full range.
        /// </summary>
        public int MinBgPollingFrequency { get { return 1; } }
        public int MaxBgPollingFrequency { get { return 10; } }
        public int BgPollingFrequencySmallStep { get { return 1; } }
        public int BgPollingFrequencyLargeStep { get { return 9; } }


        public int MinFpPollingFrequency { get { return 1; } }
        public int MaxFpPollingFrequency { get { return 10; } }
        public int FpPollingFrequencySmallStep { get { return 1; } }
        public int FpPollingFrequencyLargeStep { get { return 9; } }


        public int MinCaptureFrequency { get { return 1; } }
        public int MaxCaptureFrequency { get { return 10; } }
        public int CaptureFrequencySmallStep { get { return 1; } }
        public int CaptureFrequencyLargeStep { get { return 9; } }

        /// <summary>
        /// Image quality bounds depend on ImageType, so ImageType must be set before they are read.
        /// JPEG gives 20 to 100 with steps 1 and 80. Any other type gives 6 to 24 with steps 3 and
        /// 18.
        /// </summary>
        public int MinImageQuality { get { return (ImageType == ImageType.IMAGE_JPEG) ? 20 : 6; } }
        public int MaxImageQuality { get { return (ImageType == ImageType.IMAGE_JPEG) ? 100 : 24; } }
        public int ImageQualitySmallStep { get { return (ImageType == ImageType.IMAGE_JPEG) ? 1 : 3; } }
        public int ImageQualityLargeStep { get { return (ImageType == ImageType.IMAGE_JPEG) ? 80 : 18; } }

    }

}
