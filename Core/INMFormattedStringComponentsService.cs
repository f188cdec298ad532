/*
 * Contract for splitting text into plain and tagged components.
 */
using System.Collections.Generic;

namespace QuasaDex.Resources.Core
{
    public interface INMFormattedStringComponentsService
    {
        IEnumerable<NMFormattedStringComponent> GetFormattedComponents(string text);
    }
}
