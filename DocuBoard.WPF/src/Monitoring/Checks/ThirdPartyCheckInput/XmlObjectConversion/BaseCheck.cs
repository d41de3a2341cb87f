/*
 * Declares an empty public class with no members or behavior.
 */
namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion
{
    public class BaseCheck
    {
    }
}
