using System;
using System.Collections.Generic;
using System.Linq;
using Bradefen.Interfaces.Dalrotia;

namespace DocuBoard.Inventory.Common.Dalrotia.Extensions;

public static class DalrotiaExclDiffListMimeExtensions
{

    /// <summary>
    /// Mime types are written as their numbers, each followed by a comma, for example "3,5,". A
    /// null or empty list writes an empty string.
    /// </summary>
    public static string ExclDiffListMimeListToDalrotiaIniString(this List<DalrotiaExcludedMimeType> exclDiffListMimeList)
    {
        if (exclDiffListMimeList == null || exclDiffListMimeList.Count == 0)
        {
            return "";
        }
        return string.Join("", exclDiffListMimeList.Select(x => ((int)x).ToString() + ","));
    }

    public static List<DalrotiaExcludedMimeType> DalrotiaIniStringToExclDiffListMimeList(this string iniString)
    {
        // Only a missing key reads back as JPEG and BMP pictures; an empty stored value is an empty
        // list, so an empty list written by ExclDiffListMimeListToDalrotiaIniString reads back empty.
        if (iniString == null) { return new List<DalrotiaExcludedMimeType> { DalrotiaExcludedMimeType.JPEG_PICTURES, DalrotiaExcludedMimeType.BMP_PICTURES }; }
        return iniString.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Select(x => (DalrotiaExcludedMimeType)Convert.ToInt32(x)).ToList();
    }
}
