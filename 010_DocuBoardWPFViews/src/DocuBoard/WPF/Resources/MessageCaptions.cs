namespace DocuBoard.WPF.Resources
{
    /// <summary>Message box captions.</summary>
    public static class MessageCaptions
    {
        public static string WARNING => LocalizedStrings.Warnung;
    }
}
