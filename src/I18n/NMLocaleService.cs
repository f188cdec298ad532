/*
 * Reports the language and country codes of the default Java locale, read again on each access so
 * the current default is always returned.
 */
using QuasaDex.Resources.Core.I18n;

namespace QuasaDex.Resources.Droid.I18n
{
    public class NMLocaleService : INMLocaleService
    {
        public string LanguageCode
        {
            get
            {
                return Java.Util.Locale.Default.Language;
            }
        }

        public string CountryCode
        {
            get
            {
                return Java.Util.Locale.Default.Country;
            }
        }
    }
}
