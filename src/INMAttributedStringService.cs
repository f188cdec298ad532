/*
 * Contract for turning text into a styled Android spannable string.
 */
using Android.Text;

namespace QuasaDex.Resources.Droid
{
    public interface INMAttributedStringService
    {
        SpannableStringBuilder GetSpannableString(string text);
    }
}
