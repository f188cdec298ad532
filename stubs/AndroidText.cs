// Stand-in for Android's Locale, CharSequence, spannable text, styles and TextView.
using System.Globalization;
using System.Text;
using Java.Lang;

namespace Java.Util
{
    public class Locale(string language, string country)
    {
        // Starts from the process's culture, as Android's default follows the device's.
        public static Locale Default { get; set; } = ForLanguageTag(CultureInfo.CurrentCulture.Name);

        public string Language { get; } = language.ToLowerInvariant();

        public string Country { get; } = country.ToUpperInvariant();

        public static Locale ForLanguageTag(string languageTag)
        {
            var parts = languageTag.Split('-');
            return new Locale(parts[0], parts.Skip(1).FirstOrDefault(part => part.Length == 2) ?? "");
        }

        public string ToLanguageTag() => Country == "" ? Language : Language + "-" + Country;
    }
}

namespace Java.Lang
{
    public interface ICharSequence
    {
        int Length();
    }
}

namespace Android.Graphics
{
    public enum TypefaceStyle
    {
        Normal,
        Bold,
        Italic
    }
}

namespace Android.Text
{
    public enum SpanTypes
    {
        ExclusiveExclusive = 33
    }

    public class SpannableStringBuilder : ICharSequence
    {
        private readonly StringBuilder _text = new StringBuilder();
        private readonly List<(object What, int Start, int End, SpanTypes Flags)> _spans = [];

        public SpannableStringBuilder Append(string text)
        {
            _text.Append(text);
            return this;
        }

        public int Length() => _text.Length;

        public void SetSpan(object what, int start, int end, SpanTypes flags) => _spans.Add((what, start, end, flags));

        public object[] GetSpans(int start, int end) =>
            _spans.Where(span => span.Start <= end && span.End >= start).Select(span => span.What).ToArray();

        /// <summary>
        /// A span that is not attached gives 0 here, where Android gives -1.
        /// </summary>
        public int GetSpanStart(object what) => _spans.Find(span => span.What == what).Start;

        public int GetSpanEnd(object what) => _spans.Find(span => span.What == what).End;

        public SpanTypes GetSpanFlags(object what) => _spans.Find(span => span.What == what).Flags;

        public override string ToString() => _text.ToString();
    }
}

namespace Android.Text.Style
{
    public abstract class CharacterStyle
    {
    }

    public class StyleSpan(Android.Graphics.TypefaceStyle style) : CharacterStyle
    {
        public Android.Graphics.TypefaceStyle Style { get; } = style;
    }
}

namespace Android.Widget
{
    public class TextView
    {
        public enum BufferType
        {
            Spannable
        }

        public ICharSequence TextFormatted { get; private set; }

        /// <summary>
        /// Stores the given object itself, while Android copies it into a new Spannable, so
        /// TextFormatted there is a different instance.
        /// </summary>
        public void SetText(ICharSequence text, BufferType type) => TextFormatted = text;
    }
}
