namespace QuasaDex.Resources.Core
{
    public class NMFormattedStringComponent
    {
        public NMFormattedStringComponent(string text, string tag)
        {
            Text = text;
            Tag = tag;
        }

        public string Text { get; }

        /// <summary>
        /// The name of the tag around the text; null for untagged text.
        /// </summary>
        public string Tag { get; }
    }
}
