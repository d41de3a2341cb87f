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
        // An empty stored value reads back as JPEG and BMP pictures, not as an empty list, so
        // writing an empty list and reading it again does not return the same value.
        if (string.IsNullOrWhiteSpace(iniString)) { return new List<DalrotiaExcludedMimeType> { DalrotiaExcludedMimeType.JPEG_PICTURES, DalrotiaExcludedMimeType.BMP_PICTURES }; }
        return iniString.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Select(x => (DalrotiaExcludedMimeType)Convert.ToInt32(x)).ToList();
    }
}
