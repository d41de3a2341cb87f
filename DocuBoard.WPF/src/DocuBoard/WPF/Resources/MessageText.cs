namespace DocuBoard.WPF.Resources
{
    /// <summary>Message box captions.</summary>
    public static partial class MessageText
    {
        public static string Error => LocalizedStrings.Fehler;
    }
}
