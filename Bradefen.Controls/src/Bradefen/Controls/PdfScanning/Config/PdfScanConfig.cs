namespace Bradefen.Controls.PdfScanning.Config
{
    /// <summary>
    /// One value to read from a scanned PDF: where to look (Strategy) and the pattern the found text
    /// must match (RegExFilter).
    /// </summary>
    public class PdfScanConfig
    {
        public string Name { get; set; }

        public IPdfScanStrategy Strategy { get; set; }

        public string RegExFilter { get; set; }
    }
}
