namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Builds the message of a failed server call: the caller's prefix, then the server's error text
    /// and its code.
    /// </summary>
    internal static class ServerErrorExtensions
    {
        public static string GetFormattedServerError(this string prefix, string error, int code)
        {
            return $"{prefix} {error} (Code {code})";
        }
    }
}
