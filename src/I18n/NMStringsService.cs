/*
 * Looks up localized string resources by key, optionally in a preferred language that overrides
 * the device locale. Setting PreferredLanguage builds a context whose configuration carries that
 * locale. The overridden Context property makes the inherited Resources and GetResourceId use that
 * context, so GetString answers in the chosen language. Each real change is announced through the
 * messenger.
 */
using QuasaDex.Resources.Core;
using QuasaDex.Resources.Core.I18n;
using MvvmCross.Plugins.Messenger;
using System;
using System.Text;

namespace QuasaDex.Resources.Droid.I18n
{
    public class NMStringsService : AbstractResourceService, INMStringsService
    {
        const string ResourceType = "string";

        private readonly IMvxMessenger _messenger;
        /// <summary>
        /// Null means there is no override, so the application context is used.
        /// </summary>
        private Android.Content.Context _preferredLanguageContext;

        public NMStringsService(
            IMvxMessenger messenger)
        {
            _messenger = messenger;
        }

        protected override Android.Content.Context Context
        {
            get
            {
                if(_preferredLanguageContext != null)
                {
                    return _preferredLanguageContext;
                }
                return base.Context;
            }
        }

        public string PreferredLanguage
        {
            get
            {
                if (_preferredLanguageContext != null)
                {
                    return _preferredLanguageContext.Resources.Configuration.Locale.ToLanguageTag();
                }
                return null;
            }
            set
            {
                // Setting the current tag again, or setting null when it is already null, does
                // nothing and publishes nothing.
                if (!string.Equals(PreferredLanguage, value))
                {
                    if(value != null)
                    {
                        // Uses base.Context, not the override, so each language starts from the
                        // application's configuration and not from an earlier choice.
                        Android.Content.Context context = base.Context;
                        // A copy, so the application context keeps its own language.
                        Android.Content.Res.Configuration configuration = new Android.Content.Res.Configuration(context.Resources.Configuration);
                        configuration.SetLocale(Java.Util.Locale.ForLanguageTag(value));
                        _preferredLanguageContext = context.CreateConfigurationContext(configuration);
                    } else
                    {
                        _preferredLanguageContext = null;
                    }
                    
                    // Published after the context is swapped, so subscribers that read strings
                    // again get the new language.
                    PublishPreferredLanguageDidChangeMessage();
                }
            }
        }

        public string GetString(string key)
        {
            var id = GetResourceId(key, ResourceType);
            if (id != 0)
            {
                return Resources.GetString(id);
            }
            // A missing key returns the key itself, so untranslated text shows its key.
            return key;
        }

        private void PublishPreferredLanguageDidChangeMessage()
        {
            _messenger.Publish(new NMPreferredLanguageDidChangeMessage(this));
        }
    }
}
