// Stand-in for Android's Context, Configuration, Resources and ContextCompat, over an app's Resources folder (values/, values-fr/, ...).
using System.Xml.Linq;
using Android.Content.Res;

namespace Android.Content
{
    public class Context
    {
        private readonly string _resourcesFolder;

        public Context(string packageName, string resourcesFolder, Configuration configuration = null)
        {
            PackageName = packageName;
            _resourcesFolder = resourcesFolder;
            Resources = new Resources(resourcesFolder, new Configuration(configuration));
        }

        public string PackageName { get; }

        public Resources Resources { get; }

        public Context CreateConfigurationContext(Configuration overrideConfiguration) =>
            new Context(PackageName, _resourcesFolder, overrideConfiguration);
    }
}

namespace Android.Content.Res
{
    public class Configuration(Configuration other = null)
    {
        public Java.Util.Locale Locale { get; set; } = other?.Locale ?? Java.Util.Locale.Default;

        public void SetLocale(Java.Util.Locale locale) => Locale = locale;
    }

    public class Resources
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        /// <summary>
        /// Region folders such as values-fr-rCA are never read here, unlike Android's resource
        /// selection, which takes the region into account.
        /// </summary>
        public Resources(string folder, Configuration configuration)
        {
            Configuration = configuration;
            // The configuration's language is read here only: values-<language>/ over values/.
            foreach (var directory in new[] { "values", "values-" + configuration.Locale.Language }.Select(name => Path.Combine(folder, name)))
            {
                var files = Directory.Exists(directory) ? Directory.GetFiles(directory, "*.xml") : [];
                foreach (var entry in files.SelectMany(file => XDocument.Load(file).Root.Elements()))
                {
                    _values[entry.Name.LocalName + "/" + entry.Attribute("name")?.Value] = entry.Value;
                }
            }
        }

        public Configuration Configuration { get; }

        // Ids follow the order of the entries, values/ first, as in an app's R.
        public int GetIdentifier(string name, string defType, string defPackage) => _values.Keys.ToList().IndexOf(defType + "/" + name) + 1;

        public string GetString(int id) => _values.Values.ElementAt(id - 1);
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        // #RRGGBB or #AARRGGBB, as the ARGB int.
        public static int GetColor(Android.Content.Context context, int id)
        {
            var hex = context.Resources.GetString(id).Trim().TrimStart('#');
            return unchecked((int)(Convert.ToUInt32(hex, 16) | (hex.Length == 6 ? 0xFF000000 : 0)));
        }
    }
}
