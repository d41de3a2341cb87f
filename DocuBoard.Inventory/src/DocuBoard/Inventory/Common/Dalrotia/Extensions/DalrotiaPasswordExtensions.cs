using System.Globalization;
using Bradefen.Interfaces.Dalrotia;

namespace DocuBoard.Inventory.Common.Dalrotia.Extensions;

public static class DalrotiaPasswordExtensions
{

    /// <summary>
    /// Accepts values with or without a "0x" prefix. Text that is not valid hex makes int.Parse
    /// throw. Null gives null.
    /// </summary>
    public static DalrotiaPasswortProtect? GetPasswordEnumFromHexString(this string hexValue)
    {
        if (hexValue == null) { return null; }
        // Convert a hex string to a .NET Integer.
        // Remove the "0x" from he string if it exists.
        if (hexValue.ToLower().StartsWith("0x"))
        {
            hexValue = hexValue.Substring(2, hexValue.Length - 2);
        }

        // A value with bits outside the named members still converts; the cast does not check
        // them.
        DalrotiaPasswortProtect rvalue = (DalrotiaPasswortProtect)int.Parse(hexValue, NumberStyles.HexNumber);

        return rvalue;
    }

    /// <summary>
    /// Writes lower-case hex with a "0x" prefix, for example 0x1a.
    /// </summary>
    public static string ToDalrotiaIniHexValue(this DalrotiaPasswortProtect enumValue)
    {
        return "0x" + enumValue.ToString("x").ToLower();
    }
}
