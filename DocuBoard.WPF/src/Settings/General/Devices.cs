namespace DocuBoard.WPF.Views.Settings.General
{
    /// <summary>
    /// Hidden strings of the general settings page, looked up by key. The table that the strings are
    /// taken from is not in the repository, so nothing is decoded: every key reads as an empty string.
    /// </summary>
    internal static class Devices
    {
        public static string csLocalize(string key) => string.Empty;
    }
}
