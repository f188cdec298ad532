/*
 * Builds a styled spannable string by splitting the text into formatted components. Each component
 * is appended in order, and the span chosen for it by the configuration service covers exactly its
 * appended range.
 */
using Android.Text;
using Android.Text.Style;
using Java.Lang;
using QuasaDex.Resources.Core;

namespace QuasaDex.Resources.Droid
{
    public class NMAttributedStringService : INMAttributedStringService
    {
        private readonly INMFormattedStringComponentsService _formattedStringComponentsService;
        private readonly INMAttributedStringConfigurationService _attributedStringConfigurationService;

        public NMAttributedStringService(INMFormattedStringComponentsService formattedStringComponentsService, INMAttributedStringConfigurationService attributedStringConfigurationService)
        {
            _formattedStringComponentsService = formattedStringComponentsService;
            _attributedStringConfigurationService = attributedStringConfigurationService;
        }
        public SpannableStringBuilder GetSpannableString(string text)
        {
            SpannableStringBuilder spannableString = new SpannableStringBuilder();

            var components = _formattedStringComponentsService.GetFormattedComponents(text);

            foreach (var component in components)
            {
                // Start is read before appending, so the span runs from start to the new length;
                // for example, after "Hi " (length 3), appending "there" gives a span from 3 to 8.
                var start = spannableString.Length();
                spannableString.Append(component.Text);
                CharacterStyle span = _attributedStringConfigurationService.GetFormattedStringForComponent(component);
                // Exclusive-exclusive keeps the span from spreading onto text inserted later at
                // either edge.
                spannableString.SetSpan(span, start, spannableString.Length(), SpanTypes.ExclusiveExclusive);
            }

            return spannableString;
        }
    }
}
