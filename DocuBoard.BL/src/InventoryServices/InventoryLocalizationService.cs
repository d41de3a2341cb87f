using DocuBoard.BL.Localization;
using DocuBoard.Common.Enums;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.BL.InventoryServices
{
    /// <summary>
    /// Adapter exposing the application's shared text translations through the inventory module's
    /// IBradefenLocalization interface.
    /// </summary>
    public class InventoryLocalizationService : IBradefenLocalization
    {
        /// <summary>
        /// Gibt eine lokalisierte Zeichenfolge zurück, die einem angegebenen Tabellenschlüssel und einem Standardwert entspricht.
        /// </summary>
        /// <param name="key">Der Zeichenfolgen-Tabellenschlüssel, dessen lokalisierter Wert abgerufen werden soll.</param>
        /// <param name="defaultText">Der Wert, der zurückgegeben wird, wenn die Zeichenfolgen-Tabelle keine Zeichenfolge für den angegebenen Schlüssel enthält.</param>
        /// <returns>Eine lokale Übersetzung für eine Übersetzung genau in dieser Culture oder wenn keine Übersetzung gefunden wurde, je nach Einstellung HighestPriority, EnglishOnly, GermanOnly</returns>
        public string GetLocalizedString(string key, string defaultText)
        {
            // Delegates to the shared BradefenLocalization singleton, so the inventory module sees
            // the same translations and fallback rules as the rest of the application; this class
            // keeps no state of its own.
            return BradefenLocalization.Instance.GetLocalizedString(key, defaultText);
        }

        /// <summary>
        /// Returns one of the fixed texts named by DefaultLocalizedStrings; no caller-supplied
        /// fallback is passed here.
        /// </summary>
        public string GetDefaultLocalizedString(DefaultLocalizedStrings defaultString)
        {
            return BradefenLocalization.Instance.GetDefaultLocalizedString(defaultString);
        }
    }
}
