/*
 * Maps a colour key to an Android colour resource and converts it to an MvxColor.
 */
using AndroidX.Core.Content;
using QuasaDex.Resources.Core.Color;
using MvvmCross.Platform.UI;
using Mvx = MvvmCross.Platform.Mvx;

namespace QuasaDex.Resources.Droid.Color
{
    public class NMColorService : AbstractResourceService, INMColorService
    {
        const string ResourceType = "color";

        public MvxColor GetColor(string key)
        {
            var id = GetResourceId(key, ResourceType);
            if(id != 0)
            {
                var color = ContextCompat.GetColor(Context, id);
                return new MvxColor(color);
            }
            // An unknown key logs a warning and falls back to black instead of throwing.
            Mvx.Warning("no color for key: {0}", key);
            return MvxColors.Black;

        }
    }
}
