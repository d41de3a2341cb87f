/*
 * Converts a list of archive types excluded from scanning to and from a comma-separated string of
 * enum numbers. Only the difference against the list from GetDefaultValues is stored. Writing and
 * reading both walk every member of DalrotiaScanArchiveEnum and keep a member when it is in
 * exactly one of the two lists. A written list therefore reads back with the same members, in enum
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bradefen.Interfaces.Dalrotia;

namespace DocuBoard.Inventory.Common.Dalrotia.Extensions;

public static class DalrotiaScanArchiveExcludeExtensions
{
    /// <summary>
    /// Builds a new list on each call, so the list FromDalrotiaIniString returns for empty input
    /// can be changed by the caller without affecting other calls.
    /// </summary>
    public static List<DalrotiaScanArchiveEnum> GetDefaultValues()
    {
        return new List<DalrotiaScanArchiveEnum>() { DalrotiaScanArchiveEnum.ARJ, DalrotiaScanArchiveEnum.ARC, DalrotiaScanArchiveEnum.LHA_LZH, DalrotiaScanArchiveEnum.RPM_RPM, DalrotiaScanArchiveEnum.BZ2_BZIP2, DalrotiaScanArchiveEnum.BZ_BZIP2, DalrotiaScanArchiveEnum.CPIO_CPIO, DalrotiaScanArchiveEnum.GEMLZH, DalrotiaScanArchiveEnum.TAR_UNIX_TAR, DalrotiaScanArchiveEnum.MIMEMIME_UUCODE, DalrotiaScanArchiveEnum.AR_AR, DalrotiaScanArchiveEnum.BINARY_MOTOROLA_S19_FILE_FORMAT, DalrotiaScanArchiveEnum.TEXT_HEX_HEX_TEXT_SREC, DalrotiaScanArchiveEnum.GZIP_GZIP, DalrotiaScanArchiveEnum.GZ_GZIP, DalrotiaScanArchiveEnum.XZ_XZ, DalrotiaScanArchiveEnum.VMDK, DalrotiaScanArchiveEnum.SIT_SIT, DalrotiaScanArchiveEnum.TAR_GZIP_TAR_GZIP, DalrotiaScanArchiveEnum.IMAPBASE64_UUCODE, DalrotiaScanArchiveEnum.MIMEIMAPUUCODE, DalrotiaScanArchiveEnum.LZOP, DalrotiaScanArchiveEnum.TARLRZIP, DalrotiaScanArchiveEnum.LZ4, DalrotiaScanArchiveEnum.LRZIP, DalrotiaScanArchiveEnum.ACEACE, DalrotiaScanArchiveEnum.RARRAR, DalrotiaScanArchiveEnum.ZIPZIP, DalrotiaScanArchiveEnum.UNKNOWN_ZIP_OUTLOOK_PST_FILE, DalrotiaScanArchiveEnum.CABCAB, DalrotiaScanArchiveEnum.DEB, DalrotiaScanArchiveEnum.CHMMS_COMPILED_HTML_HELP_FORMAT, DalrotiaScanArchiveEnum.ISO9660ISO, DalrotiaScanArchiveEnum.UDF_UDF_IMAGE, DalrotiaScanArchiveEnum.MS_COMPOUND_OLE2_COMPOUND_FILE_BINARY_FILE, DalrotiaScanArchiveEnum.NLSLOTUS123_LOTUS123, DalrotiaScanArchiveEnum.PLP_QUARK_XPRESS, DalrotiaScanArchiveEnum.CPPCPP_CPP, DalrotiaScanArchiveEnum.ADZAMIGA_ADZ, DalrotiaScanArchiveEnum.KDC_KODAK_DIGITAL_CAMERA_RAW_FORMAT, DalrotiaScanArchiveEnum.ELFUNIX_ELF_FILE };
    }

    public static string ToAvriaIniString(this List<DalrotiaScanArchiveEnum> scanArchiveExclude)
    {
        if (scanArchiveExclude == null || scanArchiveExclude.Count == 0)
        {
            // Null or empty input writes every default. The loop below would write the same
            // numbers for an empty list, only in enum order instead of the defaults' listed order.
            return string.Join("", GetDefaultValues().Select(x => ((int)x).ToString() + ","));
        }

        var list = "";
        // Example: a list holding only ARJ writes every default except ARJ, because ARJ is a
        // listed default and is skipped. Any listed member outside the defaults would have its
        // number written as well.
        foreach (var scanArchive in Enum.GetValues(typeof(DalrotiaScanArchiveEnum)).Cast<DalrotiaScanArchiveEnum>())
        {
            if (scanArchiveExclude.Contains(scanArchive) && GetDefaultValues().Contains(scanArchive))
            {
            }
            else if (scanArchiveExclude.Contains(scanArchive) && !GetDefaultValues().Contains(scanArchive))
            {
                list += ((int)scanArchive).ToString() + ",";
            }
            else if (!scanArchiveExclude.Contains(scanArchive) && GetDefaultValues().Contains(scanArchive))
            {
                list += ((int)scanArchive).ToString() + ",";

            }
        }

        return list;
    }

    /// <summary>
    /// Not an extension method, so it is called through the class name. Empty or whitespace text
    /// returns every default, since an empty difference means the list equals the defaults.
    /// </summary>
    public static List<DalrotiaScanArchiveEnum> FromDalrotiaIniString(string iniString)
    {
        if (string.IsNullOrWhiteSpace(iniString))
        {
            return GetDefaultValues();
        }
        // Non-numeric text makes Convert.ToInt32 throw FormatException. Numbers that match no
        // member are dropped, because only defined members are visited below.
        var mimIniList = iniString.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Select(x => (DalrotiaScanArchiveEnum)Convert.ToInt32(x)).ToList();
        var list = new List<DalrotiaScanArchiveEnum>();
        foreach (var scanArchive in Enum.GetValues(typeof(DalrotiaScanArchiveEnum)).Cast<DalrotiaScanArchiveEnum>())
        {
            // Reading the string written for {ARJ}: every default but ARJ is present and skipped,
            // and ARJ is a default absent from the string, so it is added, giving {ARJ}.
            if (mimIniList.Contains(scanArchive) && GetDefaultValues().Contains(scanArchive))
            {
            }
            else if (mimIniList.Contains(scanArchive) && !GetDefaultValues().Contains(scanArchive))
            {
                list.Add(scanArchive);
            }
            else if (!mimIniList.Contains(scanArchive) && GetDefaultValues().Contains(scanArchive))
            {
                list.Add(scanArchive);

            }
        }

        return list;
    }
}
