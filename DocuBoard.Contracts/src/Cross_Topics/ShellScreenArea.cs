namespace DocuBoard.Contracts.Cross_Topics
{
    /// <summary>
    /// Keys under which the screens store their grid layouts.
    /// </summary>
    public static class ShellScreenArea
    {
        public const string UpdateOverview = "UpdateOverview";
    }
}
