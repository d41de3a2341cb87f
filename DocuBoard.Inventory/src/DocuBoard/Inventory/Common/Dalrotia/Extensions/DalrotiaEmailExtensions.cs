/*
 * Stores e-mail text as one INI value by turning line breaks into the %CRLF% token, and turns the
 * token back into CRLF when reading.
 */
namespace DocuBoard.Inventory.Common.Dalrotia.Extensions;

public static class DalrotiaEmailExtensions
{

    public static string EmailStringToDalrotiaIniString(this string emailText)
    {
        if (emailText == null)
        {
            return null;
        }

        // CRLF must be replaced before LF; otherwise each break would become a stray CR followed
        // by the token. A lone LF therefore reads back as CRLF.
        emailText = emailText.Replace("\r\n", "%CRLF%");
        emailText = emailText.Replace("\n", "%CRLF%");

        return emailText;
    }

    public static string DalrotiaIniStringToEmailString(this string iniText)
    {

        iniText = iniText?.Replace("%CRLF%", "\r\n");
        iniText = iniText?.Replace("%CRLF%", "\n");
        return iniText;
    }
}
