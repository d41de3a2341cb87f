using System.Drawing;

namespace Bradefen.Controls.PdfScanning.Config
{
    /// <summary>
    /// Reads the text inside a fixed rectangle of the page.
    /// </summary>
    public class FixedLocationPdfScanStrategy : IPdfScanStrategy
    {
        public PageReference Page { get; set; }

        public RectangleF Location { get; set; }
    }
}
