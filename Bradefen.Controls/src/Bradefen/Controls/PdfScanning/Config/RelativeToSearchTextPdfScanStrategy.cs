namespace Bradefen.Controls.PdfScanning.Config
{
    /// <summary>
    /// Finds SearchText and reads the text beside it in Direction.
    /// </summary>
    public class RelativeToSearchTextPdfScanStrategy : IPdfScanStrategy
    {
        public PageReference Page { get; set; }

        public string SearchText { get; set; }

        public RelativeDirection Direction { get; set; }
    }
}
