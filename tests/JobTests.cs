/*
 * xUnit tests that run the example app's setup once against the example Resources folder. They
 * check the plug-in's registrations, colour and string lookup with their fallbacks,
 * preferred-language switching and its announcements, markup splitting and spanning, and the
 * TextView binding. The expected English values hold because the default locale is pinned to en_US
 * before setup. A test that changes the preferred language sets it back to null, so the other
 * tests still read English.
 */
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
using QuasaDex.Resources.Example;
using Xunit;

// The tests share the Mvx container that the app's setup fills once, so they stay in this one class.
public class JobTests
{
    static JobTests()
    {
        // Must come before Setup, because the application Context builds its configuration from
        // Locale.Default when it is created.
        Java.Util.Locale.Default = new Java.Util.Locale("en", "US");
        // Goes four levels up from the test output folder, assuming the usual
        // bin/<configuration>/<framework>/ layout, then into the example project.
        App.Setup(AppContext.BaseDirectory + "../../../../example/Resources");
    }

    [Fact]
    public void LoadRegistersTheServicesAndTheBinding()
    {
        Assert.All(new object[] { Mvx.Resolve<INMColorService>(), Mvx.Resolve<INMLocaleService>(), Mvx.Resolve<INMStringsService>(),
            Mvx.Resolve<INMAttributedStringService>(), Mvx.Resolve<INMFormattedStringComponentsService>() }, Assert.NotNull);
        Assert.True(Mvx.Resolve<IMvxTargetBindingFactoryRegistry>().TryCreateBinding(new TextView(), "SpannableText", out _));
    }

    [Fact]
    public void MessengerBootstrapRegistersTheMessenger()
    {
        Assert.NotNull(Mvx.Resolve<IMvxMessenger>());
    }

    [Fact]
    public void ColorByNameFallsBackToBlack()
    {
        var colors = Mvx.Resolve<INMColorService>();
        Assert.Equal(unchecked((int)0xFFFF4081), colors.GetColor("accent").ARGB);
        // An absent colour key gives opaque black rather than an error.
        Assert.Equal(unchecked((int)0xFF000000), colors.GetColor("nothing").ARGB);
    }

    [Fact]
    public void LocaleCodesAreTheDefaultLocales()
    {
        var locale = Mvx.Resolve<INMLocaleService>();
        Assert.Equal("en_US", locale.LanguageCode + "_" + locale.CountryCode);
    }

    [Fact]
    public void StringByNameGivesAnUnknownKeyBack()
    {
        var strings = Mvx.Resolve<INMStringsService>();
        Assert.Equal("Hello <b>world</b>", strings.GetString("title"));
        // An absent string key is returned unchanged.
        Assert.Equal("nothing", strings.GetString("nothing"));
    }

    [Fact]
    public void PreferredLanguageAnswersInItAndIsAnnouncedOnce()
    {
        var strings = Mvx.Resolve<INMStringsService>();
        var heard = new List<string>();
        Mvx.Resolve<IMvxMessenger>().Subscribe<NMPreferredLanguageDidChangeMessage>(message => heard.Add(strings.PreferredLanguage));
        strings.PreferredLanguage = "fr";
        // The repeated assignment must not announce again, so heard holds one entry per real
        // change.
        strings.PreferredLanguage = "fr";
        Assert.Equal("Bonjour <i>le monde</i>", strings.GetString("title"));
        // Setting null returns to the app's own language and is announced as null.
        strings.PreferredLanguage = null;
        Assert.Equal("Hello <b>world</b>", strings.GetString("title"));
        Assert.Equal(new[] { "fr", null }, heard);
        // Switching the preferred language leaves the application context's configuration on en.
        Assert.Equal("en", Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext.Resources.Configuration.Locale.Language);
    }

    [Fact]
    public void MarkupIsSpannedComponentByComponent()
    {
        // Plain "a " gives Normal 0-2, "bc" gives Bold 2-4 and "d" gives Italic 4-5, each end
        // exclusive.
        var text = Mvx.Resolve<INMAttributedStringService>().GetSpannableString("a <b>bc</b><i>d</i>");
        Assert.Equal("a bcd", text.ToString());
        var spans = text.GetSpans(0, text.Length()).Select(span =>
            $"{((StyleSpan)span).Style} {text.GetSpanStart(span)}-{text.GetSpanEnd(span)} {text.GetSpanFlags(span)}");
        Assert.Equal(new[] { "Normal 0-2 ExclusiveExclusive", "Bold 2-4 ExclusiveExclusive", "Italic 4-5 ExclusiveExclusive" }, spans);
    }

    [Fact]
    public void ComponentsFollowTheTags()
    {
        var service = Mvx.Resolve<INMFormattedStringComponentsService>();
        string Components(string text) => string.Join(",", service.GetFormattedComponents(text).Select(c => c.Text + "|" + c.Tag));
        Assert.Equal("Hi |,big|b, day|", Components("Hi <b>big</b> day"));
        // Mismatched tags stay one plain component, and its null tag joins as nothing after the
        // bar.
        Assert.Equal("<i>x</b>|", Components("<i>x</b>"));
        Assert.Equal("x|b,y|i", Components("<b>x</b><i>y</i>"));
    }

    [Fact]
    public void BindingSetsSpannableTextAndIgnoresEmptyValues()
    {
        var view = new TextView();
        Mvx.Resolve<IMvxTargetBindingFactoryRegistry>().TryCreateBinding(view, "SpannableText", out var binding);
        binding.SetValue("<b>x</b>");
        var text = view.TextFormatted;
        binding.SetValue(null);
        binding.SetValue("");
        // Null and empty values leave the earlier text in place as the same instance.
        Assert.Equal("x", text.ToString());
        Assert.Same(text, view.TextFormatted);
    }
}
