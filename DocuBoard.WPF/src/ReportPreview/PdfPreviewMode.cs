namespace DocuBoard.WPF.Views.ReportPreview
{
    /// <summary>
    /// What the preview shows: a generated report or a documentation PDF.
    /// </summary>
    public enum PdfPreviewMode
    {
        Report,
        Documentation
    }
}
