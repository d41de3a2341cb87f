namespace DocuBoard.WPF.Resources
{
    /// <summary>Captions of the Bradefen user interface texts.</summary>
    public static class BradefenUiCaptions
    {
        public static string UI_GENERIC_ERROR => LocalizedStrings.Fehler;
    }
}
