/*
 * Converts a list of file extension patterns to and from a string of changes against the fixed
 * list from GetDefaulValues: "-EXT," marks a missing default and "+EXT," marks an extra entry.
 * Writing checks each default against a working copy of the input, then appends whatever is left
 * over. Reading starts from a fresh default list and removes or appends one name per entry.
 */
using System.Collections.Generic;
using System.Linq;

namespace DocuBoard.Inventory.Common.Dalrotia.Extensions;

public static class DalrotiaOnAccessExtensionListExtensions
{

    public static string ToDalrotiaIniString(this List<string> onAccessExtensionList)
    {
        // Working on a copy leaves the caller's list unchanged. Null is treated as an empty list,
        // which writes a "-" entry for every default.
        var currentExtensionList = onAccessExtensionList?.ToList() ?? new List<string>();
        var dalrotiaValue = "";
        foreach (var defaultExt in GetDefaulValues())
        {

            // Matching here is case-sensitive and removes only one occurrence, so a duplicate of a
            // default stays in the copy and is later written with +. Example: for input {"PDF",
            // "ABC"}, PDF is removed, every other default gets "-", and "+ABC," is appended last.
            if (currentExtensionList.Contains(defaultExt))
            {
                currentExtensionList.Remove(defaultExt);
                continue;
            }
            else
            {
                // When the input has no empty entry, the empty-string default produces "-,".
                // Reading it back yields an empty name and removes the empty default, so the
                // change round-trips.
                dalrotiaValue += "-" + defaultExt + ",";
                currentExtensionList.Remove(defaultExt);
            }
        }


        // Only entries that match no default remain here. They are written in input order after
        // all "-" entries.
        foreach (var extent in currentExtensionList)
        {
            dalrotiaValue += "+" + extent + ",";
        }

        return dalrotiaValue;
    }

    /// <summary>
    /// Not an extension method, so it is called through the class name. Null, empty or whitespace
    /// text returns the full default list.
    /// </summary>
    public static List<string> FromDalrotiaIniString(string iniString)
    {
        var defaultList = GetDefaulValues();
        if (string.IsNullOrWhiteSpace(iniString)) { return defaultList; }
        // Removing one trailing comma keeps Split from yielding an empty last entry. Other empty
        // entries are ignored below because they start with neither sign.
        if (iniString.EndsWith(","))
        {
            iniString = iniString.Substring(0, iniString.Length - 1);
        }

        string[] entryList = iniString.Split(',');
        foreach (var entry in entryList)
        {
            // Entries are not trimmed, so " -PDF" begins with a space and is ignored. The name
            // after the sign is upper-cased. Remove deletes only the first match and does nothing
            // when the name is absent, while + appends even when the name is already present.
            if (entry.StartsWith("-"))
            {
                defaultList.Remove(entry?.Substring(1, entry.Length - 1)?.ToUpper());
            }
            else if (entry.StartsWith("+"))
            {
                defaultList.Add(entry?.Substring(1, entry.Length - 1)?.ToUpper());
            }
        }
        return defaultList;
    }

    /// <summary>
    /// Returns a new list on each call, so FromDalrotiaIniString can change it without altering
    /// later results. Entries are upper-case patterns, some with ? or * wildcards, and the first
    /// entry is the empty string.
    /// </summary>
    public static List<string> GetDefaulValues()
    {
        var defaults = new List<string>()
                {
                    "",
                    "?HT*",
                    "386",
                    "ACAD",
                    "ACM",
                    "ADE",
                    "ADP",
                    "ANI",
                    "APK",
                    "APP",
                    "ASD",
                    "ASF",
                    "ASP",
                    "ASX",
                    "AWX",
                    "AX",
                    "BAS",
                    "BAT",
                    "BIN",
                    "BOO",
                    "CDF",
                    "CHM",
                    "CLASS",
                    "CMD",
                    "CNV",
                    "COM",
                    "CPL",
                    "CPX",
                    "CRT",
                    "CSH",
                    "CSS",
                    "DEX",
                    "DLL",
                    "DLO",
                    "DO*",
                    "DRV",
                    "DWG",
                    "EMF",
                    "EML",
                    "EXE*",
                    "FAS",
                    "FLT",
                    "FOT",
                    "HLP",
                    "HT*",
                    "INF",
                    "INI",
                    "INS",
                    "ISP",
                    "J2K",
                    "JAR",
                    "JFF",
                    "JFI",
                    "JFIF",
                    "JIF",
                    "JMH",
                    "JNG",
                    "JOB",
                    "JP2",
                    "JPE",
                    "JPEG",
                    "JPG",
                    "JS*",
                    "JSE",
                    "LNK",
                    "LSP",
                    "MD?",
                    "MDB",
                    "MOD",
                    "MPP",
                    "MPT",
                    "MS?",
                    "NWS",
                    "OBJ",
                    "OCX",
                    "OLB",
                    "OSD",
                    "OV?",
                    "PCD",
                    "PDF",
                    "PDR",
                    "PGM",
                    "PHP",
                    "PIF",
                    "PKG",
                    "PL*",
                    "PNG",
                    "POT*",
                    "PPAM",
                    "PPS*",
                    "PPT*",
                    "PRC",
                    "PRG",
                    "PS1",
                    "PSH",
                    "PWZ",
                    "RAR",
                    "REG",
                    "RPL",
                    "RTF",
                    "SBF",
                    "SCF",
                    "SCR",
                    "SCRIPT",
                    "SCT",
                    "SH",
                    "SHA",
                    "SHB",
                    "SHS",
                    "SHTM*",
                    "SIS",
                    "SLD?",
                    "SPL",
                    "SWF",
                    "SYS",
                    "TLB",
                    "TSP",
                    "TTF",
                    "URL",
                    "VB?",
                    "VCS",
                    "VLM",
                    "VXD",
                    "VXO",
                    "WIZ",
                    "WLL",
                    "WMA",
                    "WMD",
                    "WMF",
                    "WMS",
                    "WMV",
                    "WMZ",
                    "WPC",
                    "WSC",
                    "WSF",
                    "WSH",
                    "WWK",
                    "XAR",
                    "XL*",
                    "XML",
                    "XXX",
                    "ZIP",
                };
        // Callers own the returned list and may add to or remove from it.
        return defaults;
    }
}
