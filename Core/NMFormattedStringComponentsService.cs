/*
 * Splits markup into an ordered sequence of components. Plain runs get a null tag, and text inside
 * a matching <name>…</name> pair gets that name as its tag.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace QuasaDex.Resources.Core
{
    public class NMFormattedStringComponentsService : INMFormattedStringComponentsService
    {
        /// <summary>
        /// The backreference requires a matching closing tag, so "&lt;i&gt;x&lt;/b&gt;" stays plain
        /// text.
        /// </summary>
        private static readonly Regex TaggedPart = new Regex(@"<([^<>/]+)>(.*?)</\1>", RegexOptions.Singleline);

        public IEnumerable<NMFormattedStringComponent> GetFormattedComponents(string text)
        {
            // Split gives: plain text, tag, tagged text, plain text, ...
            var parts = TaggedPart.Split(text);
            for (var i = 0; i < parts.Length; i += 3)
            {
                // Split leaves empty plain runs beside tags: "<b>x</b><i>y</i>" gives "", b, x,
                // "", i, y, "", so only x|b and y|i come out.
                if (parts[i].Length > 0)
                {
                    yield return new NMFormattedStringComponent(parts[i], null);
                }
                if (i + 2 < parts.Length)
                {
                    yield return new NMFormattedStringComponent(parts[i + 2], parts[i + 1]);
                }
            }
        }
    }
}
