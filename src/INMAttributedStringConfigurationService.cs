/*
 * Contract for choosing the Android character style span for one formatted string component.
 */
using Android.Text.Style;
using QuasaDex.Resources.Core;

namespace QuasaDex.Resources.Droid
{
    public interface INMAttributedStringConfigurationService
    {
        CharacterStyle GetFormattedStringForComponent(NMFormattedStringComponent component);
    }
}
