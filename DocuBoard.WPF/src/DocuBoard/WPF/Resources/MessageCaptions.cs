namespace DocuBoard.WPF.Resources
{
    /// <summary>Message box captions.</summary>
    public static partial class MessageCaptions
    {
        public static string WARNING => LocalizedStrings.Warnung;
    }
}
