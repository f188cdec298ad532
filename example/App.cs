/*
 * Console demo that sets up the plug-in over an app's Resources folder and prints the locale and a
 * colour. It then renders one string as styled spans under three languages in turn. App serves
 * both as the Android globals, supplying the context, and as the style provider that turns each
 * markup component into a span. Setup must run before any Mvx.Resolve. Main expects four arguments
 * and reads args[0] to args[3] without checking how many were given.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;
using MvvmCross.Plugins.Messenger;
using QuasaDex.Resources.Core;
using QuasaDex.Resources.Core.Color;
using QuasaDex.Resources.Core.I18n;
using QuasaDex.Resources.Droid;
using QuasaDex.Resources.Droid.Bootstrap;

namespace QuasaDex.Resources.Example
{
    // Plays the app that loads the plug-in.
    public class App(Context applicationContext) : IMvxAndroidGlobals, INMAttributedStringConfigurationService
    {
        public Context ApplicationContext { get; } = applicationContext;

        /// <summary>
        /// Tag "b" gives bold and "i" gives italic. Any other tag, including null for plain text,
        /// gives a Normal span, so every component gets a StyleSpan.
        /// </summary>
        public CharacterStyle GetFormattedStringForComponent(NMFormattedStringComponent component) =>
            new StyleSpan(component.Tag == "b" ? TypefaceStyle.Bold : component.Tag == "i" ? TypefaceStyle.Italic : TypefaceStyle.Normal);

        public static void Setup(string resourcesFolder)
        {
            var app = new App(new Context("com.example.resources", resourcesFolder));
            Mvx.RegisterSingleton<IMvxAndroidGlobals>(app);
            Mvx.RegisterSingleton<INMAttributedStringConfigurationService>(app);
            new MessengerPluginBootstrap().Run();
            new Plugin().Load();
            Mvx.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(new MvxTargetBindingFactoryRegistry());
        }

        // Arguments: <Resources folder> <language> <string key> <colour key>
        public static void Main(string[] args)
        {
            Setup(args[0]);
            var locale = Mvx.Resolve<INMLocaleService>();
            Console.WriteLine($"locale: {locale.LanguageCode}_{locale.CountryCode}");
            // X8 prints all eight hex digits, alpha included, for example FFFF4081 for the
            // example's accent colour.
            Console.WriteLine($"color {args[3]}: #{Mvx.Resolve<INMColorService>().GetColor(args[3]).ARGB:X8}");

            var strings = Mvx.Resolve<INMStringsService>();
            Mvx.Resolve<IMvxMessenger>().Subscribe<NMPreferredLanguageDidChangeMessage>(
                message => Console.WriteLine("preferred language: " + strings.PreferredLanguage));
            var view = new TextView();
            // If no factory matches the view and property name, binding is null and SetValue below
            // throws NullReferenceException.
            Mvx.Resolve<IMvxTargetBindingFactoryRegistry>().TryCreateBinding(view, "SpannableText", out var binding);
            // The app's language, then the one asked for, then back to the app's.
            foreach (var language in new[] { null, args[1], null })
            {
                strings.PreferredLanguage = language;
                var value = strings.GetString(args[2]);
                binding.SetValue(value);
                // TextFormatted is null until the binding has set some text, as when the value is
                // empty, so an empty builder keeps the span listing working.
                var text = view.TextFormatted as SpannableStringBuilder ?? new SpannableStringBuilder();
                var spans = text.GetSpans(0, text.Length()).Select(
                    span => $" {((StyleSpan)span).Style} {text.GetSpanStart(span)}-{text.GetSpanEnd(span)}");
                Console.WriteLine($"{args[2]}: {value} -> {text}{string.Concat(spans)}");
            }
        }
    }
}
