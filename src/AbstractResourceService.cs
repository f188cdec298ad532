/*
 * Base for Android resource services: it gets the application context from the MvvmCross container
 * and looks up resource ids by name and type.
 */
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;

namespace QuasaDex.Resources.Droid
{
    public abstract class AbstractResourceService
    {
        protected virtual Android.Content.Context Context
        {
            get
            {
                var globals = Mvx.Resolve<IMvxAndroidGlobals>();
                return globals.ApplicationContext;
            }
        }

        protected Android.Content.Res.Resources Resources
        {
            get
            {
                return Context.Resources;
            }
        }

        protected int GetResourceId(string key, string resourceType)
        {
            // GetIdentifier returns 0 when no resource matches, and callers test for 0.
            return Resources.GetIdentifier(key, resourceType, Context.PackageName);
        }
    }
}
