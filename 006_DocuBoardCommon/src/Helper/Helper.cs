namespace DocuBoard.Common.Helper
{
    /// <summary>
    /// Device classes a monitoring condition can filter by.
    /// </summary>
    public static class Helper
    {
        public const string MonWinServerClass = "Windows Server";

        public const string MonWinClientClass = "Windows Client";

        public const string MonLinClientClass = "Linux Client";

        public const string MonLinServerClass = "Linux Server";
    }
}
