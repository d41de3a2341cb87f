namespace DocuBoard.BL
{
    /// <summary>
    /// Texts of the BL's messages.
    /// </summary>
    internal static class Locale
    {
        public const string TXT_Desktop_Dashboard_Cpu_BradefenWebServiceNotReachable = "The Bradefen web service cannot be reached.";
    }
}

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Texts of the BL's exception messages.
    /// </summary>
    internal static class Exceptions
    {
        public const string ExceptionSemaphoreIsInUse = "The rights are being loaded by another call.";
    }
}
