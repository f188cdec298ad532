/*
 * When the plugin loads, it registers the resource services as lazily built singletons in the
 * MvvmCross container. It also adds a SpannableText binding for TextView once the binding factory
 * registry exists.
 */
using QuasaDex.Resources.Core;
using Android.Widget;
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Binding.Droid.Target;

namespace QuasaDex.Resources.Droid
{
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            //color
            Mvx.LazyConstructAndRegisterSingleton<Core.Color.INMColorService, Color.NMColorService>();

            //locales
            Mvx.LazyConstructAndRegisterSingleton<Core.I18n.INMLocaleService, I18n.NMLocaleService>();

            //strings
            Mvx.LazyConstructAndRegisterSingleton<Core.I18n.INMStringsService, I18n.NMStringsService>();

            //attributed strings
            Mvx.LazyConstructAndRegisterSingleton<INMAttributedStringService, NMAttributedStringService>();
            // Lazy construction means NMAttributedStringService resolves this dependency at first
            // use, so the order of registration does not matter.
            Mvx.LazyConstructAndRegisterSingleton<INMFormattedStringComponentsService, NMFormattedStringComponentsService>();

            // Runs at once if the registry is already registered, or later when it is, so Load
            // does not depend on the order of binding setup.
            Mvx.CallbackWhenRegistered<IMvxTargetBindingFactoryRegistry>(RegisterDefaultBindings);
        }

        private void RegisterDefaultBindings()
        {
            var bindingsRegistry = Mvx.Resolve<IMvxTargetBindingFactoryRegistry>();

            // Makes "SpannableText" usable as a binding target name on any TextView.
            bindingsRegistry.RegisterFactory(new MvxCustomBindingFactory<TextView>(
                    "SpannableText", view => new NMAttributedStringBinding(view)));
        }
    }
}
