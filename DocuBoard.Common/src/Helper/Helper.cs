namespace DocuBoard.Common.Helper
{
    /// <summary>
    /// Device classes a monitoring condition can filter by, and the generic API error texts.
    /// </summary>
    public static class Helper
    {
        public const string MonWinServerClass = "Windows Server";

        public const string MonWinClientClass = "Windows Client";

        public const string MonLinClientClass = "Linux Client";

        public const string MonLinServerClass = "Linux Server";

        public const string Generic_Api_Fehler_Titel = "Fehler";

        public const string Generic_Api_Fehler_Text = "Es ist ein Fehler aufgetreten.";
    }
}
