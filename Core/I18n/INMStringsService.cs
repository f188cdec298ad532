/*
 * Contract for string lookup by key, with a settable preferred language.
 */
namespace QuasaDex.Resources.Core.I18n
{
    public interface INMStringsService
    {
        string PreferredLanguage { get; set; }

        string GetString(string key);
    }
}
