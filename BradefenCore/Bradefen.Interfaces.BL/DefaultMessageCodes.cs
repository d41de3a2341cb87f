namespace Bradefen.Interfaces.BL
{
    /// <summary>
    /// The message codes the web service sets in Response.MessageCode (and the results carry as
    /// their exit code). DefaultMessage (0) is a plain answer without a warning.
    /// </summary>
    public static class DefaultMessageCodes
    {
        public const int DefaultMessage = 0;

        public const int ErrorMessage = 1;

        public const int LoginFailed = 2;

        public const int HasSpecialRole = 3;

        public const int NoRmmBackupConfigured = 4;
    }
}
