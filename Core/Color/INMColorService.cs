/*
 * Contract for looking up an MvxColor by a string key.
 */
using MvvmCross.Platform.UI;

namespace QuasaDex.Resources.Core.Color
{
    public interface INMColorService
    {
        MvxColor GetColor(string key);
    }
}
