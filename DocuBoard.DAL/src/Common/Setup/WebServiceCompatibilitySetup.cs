/*
 * Holds one compile-time version string constant for other code to read.
 */
namespace DocuBoard.DAL.Common.Setup;

public static class WebServiceCompatibilitySetup
{
    public const string CompatibleWebServiceVersion = "11.0.2603";
}
