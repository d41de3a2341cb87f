namespace DocuBoard.WPF.Resources
{
    /// <summary>Caption of messages that name the application.</summary>
    public static class Tools
    {
        public static string Application => LocalizedStrings.AppName;
    }
}
