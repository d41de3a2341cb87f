/*
 * Pairs a handler with the strategy Type it reports. TryFindValue applies an IPdfScanStrategy to a
 * DevExpress processor and returns a StrategyHandlerResult.
 */
using System;
using Bradefen.Controls.PdfScanning.Config;
using DevExpress.Pdf;

namespace Bradefen.Controls.PdfScanning.StrategyHandler
{
    public interface IPdfScanStrategyHandler
    {
        Type StrategyType { get; }
        StrategyHandlerResult TryFindValue(IPdfScanStrategy strategy, PdfDocumentProcessor processor);
    }
}
