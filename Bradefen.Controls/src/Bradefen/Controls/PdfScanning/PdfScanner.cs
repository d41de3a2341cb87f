using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Bradefen.BusinessLogic.Sales.CustomerAssets;
using Bradefen.Controls.PdfScanning.Config;
using Bradefen.Controls.PdfScanning.Config.Serialization;
using Bradefen.Controls.PdfScanning.Controls;
using DevExpress.Pdf;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts;

namespace Bradefen.Controls.PdfScanning
{
    /// <summary>
    /// Reads configured values from one PDF: the text a config's strategy points at, narrowed to
    /// the first match of its RegExFilter.
    /// </summary>
    public class PdfScanner : IDisposable
    {
        private readonly PdfDocumentProcessor _processor = new PdfDocumentProcessor();

        public PdfScanner(byte[] pdf)
        {
            _processor.LoadDocument(new MemoryStream(pdf));
        }

        public bool MarkScannedAreas { get; set; }

        /// <summary>
        /// The supplier's invoice number in the PDF, or null when its config finds none.
        /// </summary>
        public static string ScanPdfForBillNumber(SupplierPdfScanConfigsDTO config, byte[] pdf)
        {
            return Scan(config.InvoiceNumberPdfScanConfig as string, pdf);
        }

        /// <summary>
        /// Our purchase order number in the supplier's PDF, or null when none is found or it is no number.
        /// </summary>
        public static int? ScanPdfForOrderNumber(SupplierPdfScanConfigsDTO config, byte[] pdf)
        {
            return int.TryParse(Scan(config.OwnPurchaseNumberPdfScanConfig as string, pdf), out var number) ? number : (int?)null;
        }

        private static string Scan(string serializedConfig, byte[] pdf)
        {
            if (serializedConfig == null)
            {
                return null;
            }

            using (var scanner = new PdfScanner(pdf))
            {
                var parsed = scanner.TryFindValue(new PdfScanConfigSerializer().Deserialize(serializedConfig)).ParsedText;
                return string.IsNullOrWhiteSpace(parsed) ? null : parsed;
            }
        }

        public PdfScannerResult TryFindValue(PdfScanConfig config)
        {
            foreach (var pageNumber in GetPageNumbers(config.Strategy))
            {
                var found = FindText(config.Strategy, pageNumber);
                if (string.IsNullOrWhiteSpace(found))
                {
                    continue;
                }

                var parsed = string.IsNullOrEmpty(config.RegExFilter) ? found : Regex.Match(found, config.RegExFilter).Value;
                if (!string.IsNullOrEmpty(parsed))
                {
                    return new PdfScannerResult { FoundText = found.Trim(), ParsedText = parsed };
                }
            }

            return new PdfScannerResult();
        }

        /// <summary>
        /// The document as loaded.
        /// </summary>
        public byte[] GetPdf()
        {
            using (var stream = new MemoryStream())
            {
                _processor.SaveDocument(stream);
                return stream.ToArray();
            }
        }

        public void Dispose()
        {
            _processor.Dispose();
        }

        private IEnumerable<int> GetPageNumbers(IPdfScanStrategy strategy)
        {
            var pageCount = _processor.Document.Pages.Count;
            var page = (strategy as FixedLocationPdfScanStrategy)?.Page ?? (strategy as RelativeToSearchTextPdfScanStrategy)?.Page;

            switch (page?.PageKind)
            {
                case PageKind.FirstPage:
                    return pageCount > 0 ? new[] { 1 } : new int[0];
                case PageKind.LastPage:
                    return pageCount > 0 ? new[] { pageCount } : new int[0];
                default:
                    return Enumerable.Range(1, pageCount);
            }
        }

        /// <summary>
        /// A fixed location gives the text inside its rectangle; a search text the text beside its
        /// first occurrence: the rest of its line (Right), the line start before it (Left) or the next line (Down).
        /// </summary>
        private string FindText(IPdfScanStrategy strategy, int pageNumber)
        {
            if (strategy is FixedLocationPdfScanStrategy fixedLocation)
            {
                var l = fixedLocation.Location;
                return _processor.GetText(new PdfDocumentArea(pageNumber, new PdfRectangle(l.Left, l.Bottom, l.Right, l.Top)));
            }

            if (!(strategy is RelativeToSearchTextPdfScanStrategy relative) || string.IsNullOrEmpty(relative.SearchText))
            {
                return null;
            }

            var lines = _processor.GetPageText(pageNumber).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            for (var i = 0; i < lines.Length; i++)
            {
                var index = lines[i].IndexOf(relative.SearchText, StringComparison.OrdinalIgnoreCase);
                if (index < 0)
                {
                    continue;
                }

                switch (relative.Direction)
                {
                    case RelativeDirection.Left:
                        return lines[i].Substring(0, index);
                    case RelativeDirection.Down:
                        return i + 1 < lines.Length ? lines[i + 1] : null;
                    default:
                        return lines[i].Substring(index + relative.SearchText.Length);
                }
            }

            return null;
        }
    }
}
