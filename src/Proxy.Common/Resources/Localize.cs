/*
 * Localization of the console's texts: LocalizeString looks a key up in the string table that ships
 * with this library (Localize.resx) for the culture of the browser's locale, falling back to English.
 */
using System.Globalization;
using System.Resources;

namespace Proxy.Common.Resources
{
    public class Localize
    {
        private static readonly ResourceManager Strings = new ResourceManager(typeof(Localize));

        public string LocalizeString(string key, string locale)
        {
            CultureInfo culture;
            try
            {
                culture = CultureInfo.GetCultureInfo(locale ?? string.Empty);
            }
            catch (CultureNotFoundException)
            {
                culture = CultureInfo.InvariantCulture;
            }
            return Strings.GetString(key, culture) ?? key;
        }
    }

    public static class LocalizeManager
    {
        public static Localize Localize { get; } = new Localize();
    }
}
