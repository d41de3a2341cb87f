namespace Bradefen.Controls.PdfScanning.Config
{
    /// <summary>
    /// A configured way to find one value in a scanned PDF; its handler is chosen by its type.
    /// </summary>
    public interface IPdfScanStrategy
    {
    }
}
