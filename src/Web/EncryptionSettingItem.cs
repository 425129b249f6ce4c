/*
 * Wraps a yes/no encryption setting together with two cipher-code strings and turns them into
 * localized lists for display. Both strings are read as runs of two-character codes.
 * CipherConnectionList builds one ordered list: an "enabled" divider, the preferred codes, a
 * "disabled" divider, then the supported codes that were not preferred. TranslateEncryptionCode
 * gives each code its localized name, using BrowserLocale.
 */
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Enums;
using Proxy.Common.Utils;
using System;
using System.Collections.Generic;

namespace Proxy.Entity.Web
{
    public class EncryptionSettingItem : HostSettingItemBase
    {
        /// <summary>
        /// Sets every field the display members read. BrowserLocale is set here because
        /// DisplayValue, CipherConnectionList and TranslateEncryptionCode all localize through it.
        /// </summary>
        public EncryptionSettingItem(string name, HostSettingGroup group, bool value, string supportedCiphers, string preferredCiphers, string locale)
        {
            Name = name;
            Group = group;
            Value = value;
            SupportedCiphers = supportedCiphers;
            PreferredCiphers = preferredCiphers;
            BrowserLocale = locale;
        }

        public bool Value { get; set; }
        public string DisplayValue
        {
            get
            {
                if (!Value)
                {
                    return Localize.LocalizeString("IDS_NO", BrowserLocale);
                }
                return Localize.LocalizeString("IDS_YES", BrowserLocale);
            }
        }

        public string SupportedCiphers { get; set; }

        public List<string> SupportedCiphersList
        {
            get
            {
                List<string> returnList = new List<string>();
                // The string must have even length: Substring(i, 2) past the end throws on an odd
                // length. Example: "A4A233" yields "A4", "A2", "33". An empty string yields an
                // empty list.
                for (int i = 0; i < SupportedCiphers.Length; i+=2)
                {
                    returnList.Add(SupportedCiphers.Substring(i, 2));
                }
                return returnList;
            }
        }

        public string PreferredCiphers { get; set; }

        /// <summary>
        /// Records which codes the last CipherConnectionList read put in the enabled section, so
        /// the disabled section can skip them. It is cleared at the start of each read, so it
        /// reflects only the latest call.
        /// </summary>
        private HashSet<string> cipherConnectionEnabledHash = new HashSet<string>();
        private HashSet<string> cipherDataEnabledHash = new HashSet<string>();

        public IEnumerable<EncryptionItem> CipherConnectionList
        {
            get
            {
                cipherConnectionEnabledHash.Clear();
                EncryptionItemCollection list = new EncryptionItemCollection();

                // "EN" and "DS" rows are divider entries with localized captions rather than
                // cipher codes. Consumers must tell them apart from real codes.
                list.Add(new EncryptionItem() { EncCode="EN", EncDescription =  Localize.LocalizeString("IDS_DIVIDER_ENABLED",BrowserLocale) });
                // Preferred codes are listed in string order, and each is added to the hash. A
                // code repeated in PreferredCiphers appears twice in the enabled section.
                for (int i = 0; i < PreferredCiphers.Length; i+=2)
                {
                    var cipherType = PreferredCiphers.Substring(i, 2);
                    list.Add(new EncryptionItem() { EncCode = cipherType, EncDescription = TranslateEncryptionCode(cipherType) });
                    cipherConnectionEnabledHash.Add(cipherType);
                }
                list.Add(new EncryptionItem() { EncCode= "DS", EncDescription=Localize.LocalizeString("IDS_DIVIDER_DISABLED",BrowserLocale) });
                // Example: preferred "A4A2" and supported "A4A2A3R2" give EN, A4, A2, DS, A3, R2.
                // Supported codes already listed as preferred are left out of the disabled
                // section.
                for (int i = 0; i < SupportedCiphers.Length; i+=2)
                {
                    var cipherType = SupportedCiphers.Substring(i, 2);
                    if (!cipherConnectionEnabledHash.Contains(cipherType))
                    {
                        list.Add(new EncryptionItem() { EncCode = cipherType, EncDescription = TranslateEncryptionCode(cipherType) });
                    }
                }
                return list;
            }
        }


        private string TranslateEncryptionCode(string encCode)
        {
            switch (encCode)
            {
                case "A4":
                    return Localize.LocalizeString("IDS_ENCRYPTIONTYPE_AES_256", BrowserLocale);
                case "A3":
                    return Localize.LocalizeString("IDS_ENCRYPTIONTYPE_AES_192", BrowserLocale);
                case "A2":
                    return Localize.LocalizeString("IDS_ENCRYPTIONTYPE_AES_128", BrowserLocale);
                case "33":
                    return Localize.LocalizeString("IDS_ENCRYPTIONTYPE_3DES_192", BrowserLocale);
                case "R2":
                    return Localize.LocalizeString("IDS_ENCRYPTIONTYPE_RC4_128", BrowserLocale);
                // Two spaces and any unrecognised code both map to the localized "none" text.
                case "  ":
                default:
                    return Localize.LocalizeString("IDS_ENCRYPTIONTYPE_NONE", BrowserLocale);
            }

        }

    }
}
