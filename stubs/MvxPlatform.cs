// Stand-in for MvvmCross's platform types: Android globals, plug-ins and colours.
namespace MvvmCross.Platform.Droid
{
    public interface IMvxAndroidGlobals
    {
        Android.Content.Context ApplicationContext { get; }
    }
}

namespace MvvmCross.Platform.Plugins
{
    public interface IMvxPlugin
    {
        void Load();
    }

    public interface IMvxPluginLoader
    {
        void EnsureLoaded();
    }

    public class MvxPluginBootstrapAction<TPlugin>
        where TPlugin : IMvxPluginLoader, new()
    {
        public void Run() => new TPlugin().EnsureLoaded();
    }
}

namespace MvvmCross.Platform.UI
{
    public class MvxColor(int argb)
    {
        public int ARGB { get; } = argb;
    }

    public static class MvxColors
    {
        public static readonly MvxColor Black = new MvxColor(unchecked((int)0xFF000000));
    }
}
