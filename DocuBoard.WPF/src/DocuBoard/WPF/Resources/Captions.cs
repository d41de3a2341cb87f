namespace DocuBoard.WPF.Resources
{
    /// <summary>Message box captions.</summary>
    public static partial class Captions
    {
        public static string Exception => LocalizedStrings.Fehler;
    }
}
