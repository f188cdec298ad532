/*
 * Exposes the current locale's language and country codes as separate strings.
 */
namespace QuasaDex.Resources.Core.I18n
{
    public interface INMLocaleService
    {
        string LanguageCode { get; }

        string CountryCode { get; }
    }
}
