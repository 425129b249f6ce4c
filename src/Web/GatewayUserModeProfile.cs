using System;
using Proxy.Common.Enums;
using Newtonsoft.Json.Linq;
using static Proxy.Common.Resources.LocalizeManager;

namespace Proxy.Entity.Web
{
    public class GatewayUserModeProfile : ProxyWebBase
    {
        int _bandwidthLimit;
        int _imageQuality;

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
        /// Gets or sets the bandwidth limit.
        /// </summary>
        public int BandwidthLimit 
        { 
            get
            {
                if (_bandwidthLimit == -1)
                {
                    return 200;
                }
                return _bandwidthLimit;
            }
            set
            {
                if (value == 200)
                {
                    _bandwidthLimit = -1;
                }
                else
                {
                    _bandwidthLimit = value;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the Bg polling frequency.
        /// </summary>
        public int BgPollingFrequency { get; set; }
        /// <summary>
        /// Gets or sets the capture Frequency.
        /// </summary>
        public int CaptureFrequency { get; set; }
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Gets or sets the browser locale.
        /// </summary>
        public string BrowserLocale { get; set; }

        /// <summary>
        /// Gets the description display.
        /// </summary>
        public string DescriptionDisplay
        {
            get
            {
                // The custom profile
                if (ProfileId.Equals("0"))
                {
                    if (ImageType == ImageType.Hextile)
                    {
                        return Convert.ToString(string.Format(Localize.LocalizeString("IDS_CUSTOM_HEXTILE_PROFILE_FMT", BrowserLocale),
                            Localize.LocalizeString("IDS_USERMODEPROFILE_DEFAULT_CUSTOM", BrowserLocale),
                            Localize.LocalizeString("IDS_IMAGETYPE_HEXTILE", BrowserLocale),
                            ImageQualityValue + " bpp",
                            CaptureFrequency,
                            FgPollingFrequency,
                            BgPollingFrequency,
                            BandwidthLimit == 200 ? Localize.LocalizeString("IDS_BANDWIDTH_UNLIMITED", BrowserLocale)
                                : BandwidthLimit.ToString() + " KB/sec"));
                    }
                    else if (ImageType == ImageType.Jpg)
                    {
                        return Convert.ToString(string.Format(Localize.LocalizeString("IDS_CUSTOM_HEXTILE_PROFILE_FMT", BrowserLocale),
                            Localize.LocalizeString("IDS_USERMODEPROFILE_DEFAULT_CUSTOM", BrowserLocale),
                            Localize.LocalizeString("IDS_IMAGETYPE_JPEG", BrowserLocale),
                            ImageQualityValue + "%",
                            CaptureFrequency,
                            FgPollingFrequency,
                            BgPollingFrequency,
                            BandwidthLimit == 200 ? Localize.LocalizeString("IDS_BANDWIDTH_UNLIMITED", BrowserLocale) 
                                : BandwidthLimit.ToString() + " KB/sec"));
                    }
                    return Description;
                }

                return Description;
            }
        }

        /// <summary>
        /// Gets or sets the Fg polling frequency.
        /// </summary>
        public int FgPollingFrequency { get; set; }
        /// <summary>
        /// Gets or sets the image quality.
        /// </summary>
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
        /// Gets the actual value for image quality.
        /// </summary>
        public int ImageQualityValue
        { 
            get
            {
                if (ImageType == ImageType.Hextile)
                {
                    return HostSetting.ImageQualityDisplay[_imageQuality];
                }
                return _imageQuality;
            }
        }

        public int TranslateImageQuality(ImageType imageType, int inVal)
        {
            if (imageType == ImageType.Hextile)
            {
                return HostSetting.ImageQualityTransform[inVal];
            }
            return inVal;
        }

        /// <summary>
        /// Gets or sets the image type.
        /// </summary>
        public ImageType ImageType { get; set; }
        /// <summary>
        /// Gets or sets the profile ID.
        /// </summary>
        public string ProfileId { get; set; }

        /// <summary>
        /// Gets the min bandwith limit.
        /// </summary>
        public int MinBandwidthLimit
        {
            get { return 20; }
        }
        
        /// <summary>
        /// Gets the max bandwidth limit.
        /// </summary>
        public int MaxBandwidthLimit
        {
            get { return 200; }
        }
        
        /// <summary>
        /// Gets the bandwidth limit small step.
        /// </summary>
        public int BandwidthLimitSmallStep
        {
            get { return 2; }
        }
        
        /// <summary>
        /// Gets the bandwidth limit large step.
        /// </summary>
        public int BandwidthLimitLargeStep
        {
            get { return 180; }
        }

        /// <summary>
        /// Gets the minimum Bg polling frequency.
        /// </summary>
        public int MinBgPollingFrequency
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the maximum Bg polling frequency.
        /// </summary>
        public int MaxBgPollingFrequency
        {
            get { return 10; }
        }

        /// <summary>
        /// Gets the Bg polling frequency small step.
        /// </summary>
        public int BgPollingFrequencySmallStep
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets Bg polling frequency large step.
        /// </summary>
        public int BgPollingFrequencyLargeStep
        {
            get { return 9; }
        }


        /// <summary>
        /// Gets the minimum Fp polling frequency.
        /// </summary>
        public int MinFpPollingFrequency
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the maximum Fp polling frequency.
        /// </summary>
        public int MaxFpPollingFrequency
        {
            get { return 10; }
        }

        /// <summary>
        /// Gets the Fp polling frequency small step.
        /// </summary>
        public int FpPollingFrequencySmallStep
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets Fp polling frequency large step.
        /// </summary>
        public int FpPollingFrequencyLargeStep
        {
            get { return 9; }
        }

        /// <summary>
        /// Gets the minimum capture frequency.
        /// </summary>
        public int MinCaptureFrequency
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the maximum capture frequency.
        /// </summary>
        public int MaxCaptureFrequency
        {
            get { return 10; }
        }

        /// <summary>
        /// Gets the capture frequency small step.
        /// </summary>
        public int CaptureFrequencySmallStep
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets capture frequency large step.
        /// </summary>
        public int CaptureFrequencyLargeStep
        {
            get { return 9; }
        }

        /// <summary>
        /// Gets the minimum image quality.
        /// </summary>
        public int MinImageQuality
        {
            get { return (ImageType != ImageType.Jpg) ? 6 : 20; }
        }

        /// <summary>
        /// Gets the maximum image quality.
        /// </summary>
        public int MaxImageQuality
        {
            get { return (ImageType != ImageType.Jpg) ? 24 : 100; }
        }

        /// <summary>
        /// Gets the image quality small step.
        /// </summary>
        public int ImageQualitySmallStep
        {
            get { return (ImageType != ImageType.Jpg) ? 3 : 1; }
        }

        /// <summary>
        /// Gets image quality large step.
        /// </summary>
        public int ImageQualityLargeStep
        {
            get { return (ImageType != ImageType.Jpg) ? 18 : 80; }
        }

        /// <summary>
        /// Get the Profile as a json-formatted string.
        /// </summary>
        /// <returns>The profile as json.</returns>
        public string ToJson()
        {
            var res = new JObject();

            res["bandwidthlimit"] = BandwidthLimit == 200 ? -1 : BandwidthLimit;
            res["bgpollingfrequency"] = BgPollingFrequency;
            res["capturefrequency"] = CaptureFrequency;
            res["description"] = Description;
            res["fgpollingfrequency"] = FgPollingFrequency;
            res["imagequality"] = ImageQuality;
            res["imagetype"] = (int)ImageType;
            res["key"] = ProfileId;

            return res.ToString(Newtonsoft.Json.Formatting.None);
        }
    }

    public class GatewayUserModeProfileCollection : ProxyCollectionBase<GatewayUserModeProfile>
    {
    }
}
