/*
 * Works with a flags enum of hazard categories. It gives a localized display name for one
 * category, supplies a default combination of eight categories, and converts a combination to and
 * from a string of signed names. The written string lists every enum member: + when its bits are
 * set in the value, - when they are not. Reading starts from the default combination and applies
 * each entry in turn, so a string naming only some categories changes only those.
 */
using System;
using System.Linq;
using Bradefen.Interfaces.Dalrotia;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Common.Dalrotia.Extensions;

public static class DalrotiaHazardCategoryEnumExtensions
{
    /// <summary>
    /// Matches single members only. A combined value, or any member not listed here, returns the
    /// literal "Error" without going through localization.
    /// </summary>
    public static string ToReadableString(this DalrotiaHazardCategoryEnum value, IBradefenLocalization localization)
    {
        switch (value)
        {
            case DalrotiaHazardCategoryEnum.DIALER: return localization.GetLocalizedString("21140", "Kostenverusachendes Einwahlprogramm");
            case DalrotiaHazardCategoryEnum.ADSPYWARE: return localization.GetLocalizedString("21128", "Adware/Spyware");
            case DalrotiaHazardCategoryEnum.ADWARE: return localization.GetLocalizedString("21129", "Adware");
            case DalrotiaHazardCategoryEnum.APPL: return localization.GetLocalizedString("21130", "Anwendung");
            case DalrotiaHazardCategoryEnum.BACKDOOR: return localization.GetLocalizedString("21131", "Backdoor-Steuersoftware");
            case DalrotiaHazardCategoryEnum.GAMES: return localization.GetLocalizedString("21132", "Spiele");
            case DalrotiaHazardCategoryEnum.HIDDEN_EXT: return localization.GetLocalizedString("21133", "Dateien mit verschleierten Dateiendungen");
            case DalrotiaHazardCategoryEnum.JOKE: return localization.GetLocalizedString("21134", "Scherzprogramme");
            case DalrotiaHazardCategoryEnum.HOAX: return localization.GetLocalizedString("21139", "Trügerische Software");
            case DalrotiaHazardCategoryEnum.PHISHING: return localization.GetLocalizedString("21136", "Phishing");
            case DalrotiaHazardCategoryEnum.PFS: return localization.GetLocalizedString("21138", "Mögliche unerwünschte Anwendung");
            case DalrotiaHazardCategoryEnum.SPR: return localization.GetLocalizedString("21137", "Programme, die die Privatsphäre verletzen");
            default: return "Error";
        }
    }

    /// <summary>
    /// APPL, GAMES, JOKE and SPR are the categories from ToReadableString left out of the default.
    /// </summary>
    static DalrotiaHazardCategoryEnum GetDefault()
    {
        return
            (DalrotiaHazardCategoryEnum.DIALER |
            DalrotiaHazardCategoryEnum.ADSPYWARE |
            DalrotiaHazardCategoryEnum.ADWARE |
            DalrotiaHazardCategoryEnum.BACKDOOR |
            DalrotiaHazardCategoryEnum.HIDDEN_EXT |
            DalrotiaHazardCategoryEnum.HOAX |
            DalrotiaHazardCategoryEnum.PHISHING |
            DalrotiaHazardCategoryEnum.PFS
            );
    }

    /// <summary>
    /// The incoming value is ignored, and because the enum is passed by value the caller's variable
    /// does not change. The caller must assign the returned default.
    /// </summary>
    public static DalrotiaHazardCategoryEnum SetToDefault(this DalrotiaHazardCategoryEnum value)
    {
        value = GetDefault();
        return value;
    }

    public static string ToDalrotiaIniConfigurationString(this DalrotiaHazardCategoryEnum value)
    {
        var prefixDiff = "";
        // Example: for DIALER | GAMES, the string holds "+DIALER," and "+GAMES," and "-NAME," for
        // every other member. Names are upper-cased and appear in the order Enum.GetValues returns
        // them, which is ascending by underlying value.
        foreach (var category in Enum.GetValues(typeof(DalrotiaHazardCategoryEnum)).Cast<DalrotiaHazardCategoryEnum>())
        {
            if ((value & category) != DalrotiaHazardCategoryEnum.NONE)
            {
                prefixDiff += "+" + category.ToString().ToUpper() + ",";
            }
            else
            {
                prefixDiff += "-" + category.ToString().ToUpper() + ",";
            }
        }

        return prefixDiff;
    }

    public static DalrotiaHazardCategoryEnum FromDalrotiaIniConfigurationString(this string prefixDiff)
    {
        // Starting from the default rather than from an empty combination means categories absent
        // from the string keep their default state. Null, or a string with no usable entries,
        // yields the default itself.
        var value = GetDefault();
        if (prefixDiff == null)
        {
            return value;
        }

        var entrys = prefixDiff.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
        foreach (var entry in entrys)
        {
            // Whitespace entries, such as the middle of "+DIALER, ,", are skipped. Entries
            // starting with neither sign fall through both branches and are ignored.
            if (string.IsNullOrWhiteSpace(entry)) { continue; }
            if (entry.StartsWith("+"))
            {
                // Trim strips every leading and trailing + or -, and parsing ignores case, so
                // "+dialer" sets DIALER. Names that do not parse are skipped without error.
                var success = Enum.TryParse(entry.Trim(new char[] { '+', '-' }), true, out DalrotiaHazardCategoryEnum converted);
                if (success)
                {
                    value |= converted;
                }
            }
            else if (entry.StartsWith("-"))
            {
                var success = Enum.TryParse(entry.Trim(new char[] { '+', '-' }), true, out DalrotiaHazardCategoryEnum converted);
                if (success)
                {
                    // Entries apply left to right, so in "+GAMES,-GAMES," the later entry wins and
                    // GAMES ends cleared.
                    value &= ~converted;
                }
            }

        }


        return value;
    }
}
