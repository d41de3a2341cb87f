using Bradefen.Controls.PdfScanning.Controls;

namespace Bradefen.Controls.PdfScanning.Config
{
    /// <summary>
    /// The pages a strategy looks at.
    /// </summary>
    public class PageReference
    {
        public PageKind PageKind { get; set; }
    }
}
