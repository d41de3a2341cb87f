/*
 * Converts a list of blocked web categories to and from a comma-separated string of enum numbers.
 * The string holds only the categories that differ from DalrotiaDefaultTrueValues. Both directions
 * walk every member of DalrotiaBlockWebCategoryType and keep a member when it is in exactly one of
 * the two lists. As a result, writing a list and reading the string back gives the same members,
 * in enum order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bradefen.Interfaces.Dalrotia;

namespace DocuBoard.Inventory.Common.Dalrotia.Extensions;

/// <summary>
/// Web categories are stored as a difference from a fixed default set, so each category flips its
/// state against DalrotiaDefaultTrueValues.
/// </summary>
public static class DalrotiaBlockWebCatListExtensions
{
    /// <summary>
    /// These three categories are the blocked set when the stored string is empty.
    /// </summary>
    private static readonly List<DalrotiaBlockWebCategoryType> DalrotiaDefaultTrueValues = new List<DalrotiaBlockWebCategoryType>() { DalrotiaBlockWebCategoryType.Y, DalrotiaBlockWebCategoryType.Z, DalrotiaBlockWebCategoryType.W };

    public static string BlockWebCatListToAvriaIniString(this List<DalrotiaBlockWebCategoryType> blockWebCategories)
    {
        if (blockWebCategories == null || blockWebCategories.Count == 0)
        {
            // Null or empty input writes the defaults in list order, each followed by a comma. The
            // loop below would produce the same numbers for an empty list, because every default
            // is then missing, though it would write them in enum order.
            return string.Join("", DalrotiaDefaultTrueValues.Select(x => ((int)x).ToString() + ","));
        }

        var list = "";
        // Example: for the list {Y}, Y is skipped because it is both listed and a default. Z and W
        // are written because they are defaults missing from the list. The result holds only the
        // numbers of Z and W.
        foreach (var webCategory in Enum.GetValues(typeof(DalrotiaBlockWebCategoryType)).Cast<DalrotiaBlockWebCategoryType>())
        {
            if (blockWebCategories.Contains(webCategory) && DalrotiaDefaultTrueValues.Contains(webCategory))
            {
            }
            else if (blockWebCategories.Contains(webCategory) && !DalrotiaDefaultTrueValues.Contains(webCategory))
            {
                list += ((int)webCategory).ToString() + ",";
            }
            else if (!blockWebCategories.Contains(webCategory) && DalrotiaDefaultTrueValues.Contains(webCategory))
            {
                list += ((int)webCategory).ToString() + ",";

            }
        }

        return list;
    }

    public static List<DalrotiaBlockWebCategoryType> AvriaIniStringToBlockWebCatList(this string iniString)
    {
        if (string.IsNullOrWhiteSpace(iniString))
        {
            return DalrotiaDefaultTrueValues;
        }
        // Text that is not an integer makes Convert.ToInt32 throw. Numbers that match no enum
        // member are dropped, because the loop below visits only defined members.
        var mimIniList = iniString.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Select(x => (DalrotiaBlockWebCategoryType)Convert.ToInt32(x)).ToList();
        var list = new List<DalrotiaBlockWebCategoryType>();
        // Reading the string {Z, W} back: Z and W are defaults present in the string, so they are
        // skipped. Y is a default missing from it, so it is added, giving {Y} again.
        foreach (var webCategory in Enum.GetValues(typeof(DalrotiaBlockWebCategoryType)).Cast<DalrotiaBlockWebCategoryType>())
        {
            if (mimIniList.Contains(webCategory) && DalrotiaDefaultTrueValues.Contains(webCategory))
            {
            }
            else if (mimIniList.Contains(webCategory) && !DalrotiaDefaultTrueValues.Contains(webCategory))
            {
                list.Add(webCategory);
            }
            else if (!mimIniList.Contains(webCategory) && DalrotiaDefaultTrueValues.Contains(webCategory))
            {
                list.Add(webCategory);

            }
        }

        return list;
    }
}
