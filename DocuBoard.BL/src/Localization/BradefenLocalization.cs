/*
 * Provides one process-wide lookup from text keys to translated strings, loaded from one XML file
 * per culture. SetLocalizationPath must be called first, because both listing cultures and loading
 * a language depend on the folder. SetLanguage parses "<culture>.xml" into the shared dictionary
 * and switches the active language only when at least one entry was read. Lookups return the given
 * default text when the dictionary is empty or the key is absent.
 */
using DocuBoard.Common.Enums;
using DocuBoard.Inventory.Interfaces;
using GarteRex.Interfaces.Localization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace DocuBoard.BL.Localization
{
    public partial class BradefenLocalization : IBradefenLocalization
    {
        /// <summary>
        /// Lazy creates the single instance on first access to Instance in a thread-safe way, and
        /// the private constructor keeps other code from creating more.
        /// </summary>
        private static readonly Lazy<BradefenLocalization> _instance = new Lazy<BradefenLocalization>(() => new BradefenLocalization());
        public static BradefenLocalization Instance => _instance.Value;

        private string _localizationPath;
        private CultureInfo _activeLanguage;
        private readonly Dictionary<string, string> _dictionary;

        private BradefenLocalization()
        {
            _dictionary = new Dictionary<string, string>();
        }

        /// <summary>
        /// Language stays null until some language file has loaded at least one entry.
        /// </summary>
        public CultureInfo Language => _activeLanguage;


        public void SetLocalizationPath(string path)
        {
            _localizationPath = path;
        }

        public void SetLanguage(CultureInfo language)
        {
            // A failed load keeps the previous active language. A file that exists but yields no
            // entries has already cleared the dictionary, so lookups then fall back to their
            // defaults.
            bool languageSetSuccessfully = LoadLanguageFile(language);

            if (languageSetSuccessfully)
                _activeLanguage = language;
        }

        public IList<CultureInfo> GetCultures()
        {
            IList<CultureInfo> result = new List<CultureInfo>();

            if (!string.IsNullOrWhiteSpace(_localizationPath))
            {
                // Each file name without its extension is tried as a culture name; for example,
                // "de-DE.xml" gives de-DE. The extension is not checked, names GetCultureInfo
                // rejects are skipped, and the invariant culture, whose Name is empty, is left
                // out.
                var files = Directory.GetFiles(_localizationPath);
                foreach (string t in files)
                {
                    CultureInfo culture;
                    try
                    {
                        culture = CultureInfo.GetCultureInfo(Path.GetFileNameWithoutExtension(t ?? String.Empty));
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    if (!string.IsNullOrWhiteSpace(culture.Name))
                        result.Add(culture);
                }
            }
            return result;
        }

        /// <summary>
        /// Without a default text the key itself stands in for a missing entry.
        /// </summary>
        public string GetLocalizedString(string key)
        {
            return GetLocalizedString(key, key);
        }

        public string GetLocalizedString(string key, string defaultText)
        {
            // Dictionary lookups throw on a null key, so null is mapped to an empty key, which
            // simply misses.
            key = key ?? String.Empty;
            // No language loaded means every lookup returns the caller's default.
            if (_dictionary.Any() == false)
                return defaultText;

            string regularLocalizedValue;
            if (_dictionary.TryGetValue(key, out regularLocalizedValue) == false)
                regularLocalizedValue = defaultText;

            return regularLocalizedValue?.Replace(Environment.NewLine, System.Environment.NewLine);
        }

        public string GetDefaultLocalizedString(DefaultLocalizedStrings defaultString)
        {
            switch (defaultString)
            {
                case DefaultLocalizedStrings.NoHeightForUnitFields:
                    return GetLocalizedString("Inventory.Misc.NoHeightForUnitFields", "Please select a machine using unit fields");
                default:
                    // Any enum value without a case here throws.
                    throw new ArgumentOutOfRangeException(nameof(defaultString), defaultString, null);
            }
        }

        private bool LoadLanguageFile(CultureInfo language)
        {
            if (string.IsNullOrWhiteSpace(_localizationPath))
                return false;

            // For example, en-US in folder P gives P/en-US.xml.
            string filePath = Path.Combine(_localizationPath, language.Name + ".xml");

            if (File.Exists(filePath) == false)
                return false;

            // The dictionary is cleared only after the file is known to exist, so a missing file
            // leaves the previous entries in place.
            _dictionary.Clear();

            XmlReader reader = new XmlTextReader(filePath) { XmlResolver = null };

            while (reader.EOF == false)
            {
                bool isString = false;

                // From a String element, the inner loop reads forward until both Key and Text have
                // been read or the next String node is reached.
                if (reader.Name == "String")
                {
                    string key = null;
                    string text = null;

                    while (reader.EOF == false)
                    {
                        reader.Read();

                        if (reader.Name == "Key")
                        {
                            reader.Read();
                            key = reader.ReadContentAsString() ?? String.Empty;
                        }
                        else if (reader.Name == "Text")
                        {
                            reader.Read();
                            text = reader.ReadContentAsString() ?? String.Empty;
                        }
                        else if (reader.Name == "String")
                        {
                            // The reader is already on the next String node, so the flag makes the
                            // outer loop skip its Read and process that node directly.
                            isString = true;
                            break;
                        }

                        if (key != null && text != null)
                            break;
                    }

                    // Entries with a blank key or text are dropped. A repeated key makes Add
                    // throw, and the exception leaves SetLanguage.
                    if (!string.IsNullOrWhiteSpace(key) && !string.IsNullOrWhiteSpace(text))
                        _dictionary.Add(key, text);
                }

                if (!isString)
                    reader.Read();
            }

            return _dictionary.Any();
        }
    }
}
