namespace DocuBoard.WPF.Resources
{
    /// <summary>Captions that many dialogs share.</summary>
    public static partial class CommonStrings
    {
        public static string Message => LocalizedStrings.Information;
    }
}
