namespace DocuBoard.WPF.Resources
{
    /// <summary>Menu labels.</summary>
    public static partial class Labels
    {
        public static string Report => LocalizedStrings.PdfPreviewViewModel_SendPerEmail_Report;
    }
}
