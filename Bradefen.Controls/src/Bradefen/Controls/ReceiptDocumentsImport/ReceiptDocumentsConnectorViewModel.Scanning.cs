/*
 * Loads a supplier's PDF scan configurations, scans a PDF's configured areas into comparison rows
 * and grades each row, and also sweeps unassigned mail documents to attach them to supplier
 * bookings whose order numbers their PDFs contain. ScanPdfStart fills SupplierPdfScanConfigs and
 * sets SelectedSupplierPdfScanConfig, and ScanPdf scans with whatever that property then holds.
 * ScanPdf builds PdfScanCompartions and then calls SetStatusImagesAtComparisons to grade them.
 * ScanAllUnAssignedMails uses SearchOrderNumberAndAddPdfToOrderDocuments for each attachment and
 * deletes a mail's receipt document once any attachment has succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.BusinessLogic.Sales.CustomerAssets;
using Bradefen.Controls.Loading;
using Bradefen.Controls.PdfScanning;
using Bradefen.Controls.PdfScanning.Config;
using Bradefen.Controls.ReceiptDocumentsImport.ViewModels;
using Bradefen.Core.Extensions;
using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Data.WebServices.BusinessPartner.SupplierBooking;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Sales.Receipts.SupplierReceiptDocuments;
using DevExpress.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.EDI;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts;
using TaldaLia.Bradefen.WebServices.Entities;
using Bradefen.Interfaces.Administration.Documents;
using System.Collections.ObjectModel;

namespace Bradefen.Controls.ReceiptDocumentsImport
{
    public partial class ReceiptDocumentsConnectorViewModel : BindableBase, IViewModelWithLoading
    {
        /// <summary>
        /// Resets the comparison rows, the loaded configs and the EDI flag before anything else, so
        /// a null PDF still leaves no data from the previously selected document behind.
        /// </summary>
        private async Task ScanPdfStart(ReceiptDocument supplier, byte[] pdf)
        {
            PdfScanCompartions.Clear();
            SupplierPdfScanConfigs.Clear();
            IsEDIScan = false;

            if (pdf == null)
            {
                return;
            }

            // A supplier without an I3D is queried with 0, so the filter always holds exactly one
            // supplier id.
            var filter = new SupplierPdfScanConfigsFilter
            {
                SupplierI3Ds = new List<int> { supplier.GetSupplierI3D() ?? 0 }
            };
            SupplierPdfScanConfigs.AddRange(await _receiptDocumentsConnector.GetSupplierPdfScanConfigsByFilterAsync(filter).ThrowIfError());

            // The null-conditional test also treats a null collection as empty; in that case the
            // selected document is flagged as having no config and no config is selected here.
            if (SupplierPdfScanConfigs?.Any() != true)
            {
                SelectedReceiptDocument.HasNoConfig = true;
                return;
            }

            // Only the first returned config becomes the selection that ScanPdf will use.
            SelectedSupplierPdfScanConfig = SupplierPdfScanConfigs.FirstOrDefault();
            SelectedReceiptDocument.HasNoConfig = false;
        }
        
        /// <summary>
        /// Builds one comparison row per scan config whose Name matches one of the handled kinds,
        /// using exact case-sensitive string equality. Configs with any other name produce no row.
        /// A matched kind always adds its row, even when nothing was recognized, so the grid still
        /// lists that kind with empty values.
        /// </summary>
        private void ScanPdf(byte[] pdf)
        {
            PdfScanCompartions.Clear();
            IsEDIScan = false;

            if (pdf == null)
            {
                return;
            }

            List<PdfScanConfig> scanConfigs = GetSupplierConfig(SelectedSupplierPdfScanConfig);
            using (PdfScanner pdfScanner = new PdfScanner(pdf))
            {
                // Marking is switched on before any TryFindValue call; the PDF that GetPdf returns
                // at the end is the one shown in the preview.
                pdfScanner.MarkScannedAreas = true;
                foreach(PdfScanConfig scanConfig in scanConfigs)
                { 
                    PdfScannerResult pdfScannerResult = pdfScanner.TryFindValue(scanConfig);
                    PdfScanComparsionViewModel pdfScanCompartion = new PdfScanComparsionViewModel(this)
                    {
                        Kind = scanConfig.Name
                    };
                    
                    // These kind names must stay identical to the ones tested in
                    // SetStatusImagesAtComparisons, or the rows will never be graded.
                    if (scanConfig.Name.Equals("Rechnungsnummer"))
                    {
                        if (!string.IsNullOrWhiteSpace(pdfScannerResult.ParsedText))
                        {
                            string recognized = pdfScannerResult.ParsedText;
                            pdfScanCompartion.Recognized = recognized;
                            pdfScanCompartion.Value = recognized;
                        }
                        
                        PdfScanCompartions.Add(pdfScanCompartion);
                    }
                    
                    if (scanConfig.Name.Equals("Rechnungsdatum"))
                    {
                        // ParsedText is tried first and the raw FoundText second, both parsed with
                        // the current culture; if neither parses, Recognized and Value stay unset.
                        if (DateTime.TryParse(pdfScannerResult.ParsedText, out DateTime dateTime))
                        {
                            pdfScanCompartion.Recognized = dateTime.ToShortDateString();
                            pdfScanCompartion.Value = dateTime.ToShortDateString();
                        }
                        else
                        {
                            if (DateTime.TryParse(pdfScannerResult.FoundText, out DateTime dateTimeFound))
                            {
                                pdfScanCompartion.Recognized = dateTimeFound.ToShortDateString();
                                pdfScanCompartion.Value = dateTimeFound.ToShortDateString();
                            }
                            
                        }

                        PdfScanCompartions.Add(pdfScanCompartion);
                    }
                    
                    if (scanConfig.Name.Equals("Eigene Bestellnummer"))
                    {
                        if (!string.IsNullOrWhiteSpace(pdfScannerResult.ParsedText))
                        {
                            string recognized = pdfScannerResult.ParsedText;
                            pdfScanCompartion.Recognized = recognized;
                            // The parse result is ignored, so text that is not a whole number
                            // leaves ownOrderNumber at 0 and the lookup runs with 0.
                            int.TryParse(recognized, out int ownOrderNumber);

                            OpenBookingViewModel matchingOrder = SupplierBookings.FirstOrDefault(f => f.DTO.Number == ownOrderNumber);
                            // Value is the matched booking's number or empty. For example,
                            // recognized "4711" with booking 4711 gives Value "4711", which grades
                            // Good; no matching booking gives an empty Value, and the row is then
                            // left ungraded.
                            pdfScanCompartion.Value = matchingOrder != null ? matchingOrder.DTO.Number.ToString() : string.Empty;
                        }
                        
                        PdfScanCompartions.Add(pdfScanCompartion);
                    }

                    if (scanConfig.Name.Equals("Netto Summe"))
                    {
                        // The converted text is parsed with decimal.TryParse under the current
                        // culture; if it fails, the row is added with nothing filled in.
                        string replacedComma = ReplacePointAsComma(pdfScannerResult.ParsedText);
                        if (decimal.TryParse(replacedComma, out decimal nettoSum))
                        {
                            pdfScanCompartion.Recognized = nettoSum.ToString("N");
                            // Only the goods inwards of the first booking are compared; without
                            // bookings the empty collection makes the loop do nothing.
                            IEnumerable<GoodInwardsViewModel> goodInwards = SupplierBookings.FirstOrDefault()?.GoodInwards ?? new ObservableCollection<GoodInwardsViewModel>();

                            foreach (var goodInward in goodInwards)
                            {
                                // Each goods inward is compared on its own against the full
                                // recognized sum. Any whose net price lies between the sum minus 5
                                // and the sum is selected and added into Value; a null Value
                                // converts to 0. Example: sum 100.00 with goods inwards 97.50 and
                                // 40.00 selects only 97.50, giving Value 97.50.
                                decimal diff = Convert.ToDecimal(pdfScanCompartion.Recognized) - goodInward.NetPrice;
                                if (diff <= 5 && diff >= 0)
                                {
                                    goodInward.IsSelected = true;
                                    pdfScanCompartion.Value = (Convert.ToDecimal(pdfScanCompartion.Value) + goodInward.NetPrice).ToString("N");
                                }
                                
                            }
                            // Continuing the example, Difference is 100.00 − 97.50 = 2.50, which
                            // grades Neutral. If nothing matched, Value stays null, so Difference
                            // equals the whole sum. With two matches of 98 and 99, Value is 197
                            // and Difference is −97, which grades Bad.
                            pdfScanCompartion.Difference = (nettoSum - Convert.ToDecimal(pdfScanCompartion.Value)).ToString("N");
                        }
                        
                        PdfScanCompartions.Add(pdfScanCompartion);
                    }
                    
                    // For freight, insurance and gross sum only Recognized is set; Difference is
                    // not set in this method, so the grading step finds no parsable Difference for
                    // these rows.
                    if (scanConfig.Name.Equals("Fracht"))
                    {
                        string replacedComma = ReplacePointAsComma(pdfScannerResult.ParsedText);
                        if (decimal.TryParse(replacedComma, out decimal nettoSum))
                        {
                            pdfScanCompartion.Recognized = nettoSum.ToString("N");
                        }
                        
                        PdfScanCompartions.Add(pdfScanCompartion);
                    }

                    if (scanConfig.Name.Equals("Versicherung"))
                    {
                        string replacedComma = ReplacePointAsComma(pdfScannerResult.ParsedText);
                        if(decimal.TryParse(replacedComma, out decimal nettoSum))
                        {
                            pdfScanCompartion.Recognized = nettoSum.ToString("N");
                        }
                        
                        PdfScanCompartions.Add(pdfScanCompartion);
                    }
                    
                    if (scanConfig.Name.Equals("Brutto Summe"))
                    {
                        string replacedComma = ReplacePointAsComma(pdfScannerResult.ParsedText);
                        if (decimal.TryParse(replacedComma, out decimal nettoSum))
                        {
                            pdfScanCompartion.Recognized = nettoSum.ToString("N");
                        }
                        
                        PdfScanCompartions.Add(pdfScanCompartion);
                    }
                }

                // Grading runs only after every row exists. Then subscribers are notified, and the
                // marked PDF is previewed while still inside the using block, before the scanner
                // is disposed.
                SetStatusImagesAtComparisons();
                OnPdfScanned?.Invoke(this, EventArgs.Empty);
                
                FilePreviewViewModel.ShowFile(SelectedReceiptDocument.FileName, pdfScanner.GetPdf());
            }
        }
        
        /// <summary>
        /// Marks the view as an EDI scan but leaves the PDF comparison rows untouched.
        /// </summary>
        private async Task ScanEDI(int orderNumber)
        {
            IsEDIScan = true;

            // Ignored, opened and processed receipts are all requested, so heads in any of these
            // states are returned for the order number.
            EDIReceiptFilter filter = new EDIReceiptFilter
            {
                OrderNumber = orderNumber,
                ObjectKind = BradefenObjectKindNumeric.SupplierDocument,
                Ignored = true,
                Opened = true,
                Processed = true
            };

            EdiHeads.Clear();
            EdiHeads.AddRange(await _receiptDocumentsConnector.LoadEDIReceiptHeads(filter));

            // The newest head by CreatedDate is selected, or null when none were found.
            SelectedEdiHead = EdiHeads.OrderByDescending(f => f.CreatedDate).FirstOrDefault();
        }

        /// <summary>
        /// Sets each row's Status from its Kind; rows of unhandled kinds, such as the invoice
        /// number and date rows, and rows whose inputs are blank or fail to parse keep their
        /// current Status.
        /// </summary>
        public void SetStatusImagesAtComparisons()
        {
            foreach (var pdfScanCompartion in PdfScanCompartions)
            {
                if (pdfScanCompartion.Kind.Equals("Eigene Bestellnummer"))
                {
                    // Both texts must be non-blank: equal texts are Good, a Value that contains
                    // the recognized text is Neutral, and anything else is Bad.
                    if (!string.IsNullOrWhiteSpace(pdfScanCompartion.Value) && !string.IsNullOrWhiteSpace(pdfScanCompartion.Recognized))
                    {
                        if (pdfScanCompartion.Value.Equals(pdfScanCompartion.Recognized))
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Good;
                        }
                        else if (pdfScanCompartion.Value.Contains(pdfScanCompartion.Recognized))
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Neutral;
                        }
                        else
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Bad;
                        }
                    }
                }
                else if (pdfScanCompartion.Kind.Equals("Netto Summe"))
                {
                    // The "N"-formatted Difference is parsed back with the current culture. The
                    // net sum tolerance is one-sided: 0 is Good, above 0 up to 5 is Neutral, and
                    // any negative value or anything above 5 is Bad, e.g. 2.50 is Neutral and
                    // −3.00 is Bad.
                    if (decimal.TryParse(pdfScanCompartion.Difference, out decimal differenceAsDecimal))
                    {
                        if(differenceAsDecimal == 0)
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Good;
                        }
                        else if (differenceAsDecimal > 0 && differenceAsDecimal <= 5)
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Neutral;
                        }
                        else
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Bad;
                        }
                    }
                }
                else if (pdfScanCompartion.Kind.Equals("Fracht"))
                {
                    if (decimal.TryParse(pdfScanCompartion.Difference, out decimal differenceAsDecimal))
                    {
                        if (differenceAsDecimal == 0)
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Good;
                        }
                        else if (differenceAsDecimal <= 1 && differenceAsDecimal >= -1)
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Neutral;
                        }
                        else
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Bad;
                        }
                    }
                }
                else if (pdfScanCompartion.Kind.Equals("Versicherung"))
                {
                    if (decimal.TryParse(pdfScanCompartion.Difference, out decimal differenceAsDecimal))
                    {
                        if (differenceAsDecimal == 0)
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Good;
                        }
                        else if (differenceAsDecimal <= 1 && differenceAsDecimal >= -1)
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Neutral;
                        }
                        else
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Bad;
                        }
                    }
                }
                else if (pdfScanCompartion.Kind.Equals("Brutto Summe"))
                {
                    if (decimal.TryParse(pdfScanCompartion.Difference, out decimal differenceAsDecimal))
                    {
                        if (differenceAsDecimal == 0)
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Good;
                        }
                        else if (differenceAsDecimal <= 1 && differenceAsDecimal >= -1)
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Neutral;
                        }
                        else
                        {
                            pdfScanCompartion.Status = ComparisonStatus.Bad;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Walks the children of the first tree node of kind UnassignedMails. Per supplier with an
        /// I3D and at least one matching entry in PdfScanConfigs, each mail document's PDFs are
        /// scanned with every config for order numbers. The numbers are resolved to booking I3Ds,
        /// the most frequent booking receives the document, and a document that was attached
        /// anywhere is then deleted.
        /// </summary>
        private async Task ScanAllUnAssignedMails()
        {
            ObservableCollection<ReceiptDocument> supplierListForScan = ReceiptDocuments.FirstOrDefault(x => x.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.UnassignedMails)?.ReceiptDocuments;
            if (supplierListForScan == null)
            {
                return;
            }

            // These 1-based counters feed only the progress text.
            int countsupplier = 0;
            foreach (var supplier in supplierListForScan)
            {
                countsupplier++;
                int? supplierI3D = supplier.GetSupplierI3D();
                if (supplierI3D != null)
                {
                    var configs = PdfScanConfigs.Where(f => f.SupplierI3D == supplierI3D).ToList();

                    if (configs.Any())
                    {
                        int countdocument = 0;
                        foreach (var document in supplier.ReceiptDocuments)
                        {
                            countdocument++;
                            // The post-increment gives every document a new progress key before
                            // its scan starts.
                            SelectedLoadingProgressBarStatus =
                                new KeyValuePair<int, string>(ProgressBarState++,
                                    $"Ordne nicht zugewiesene Dokumente ({countdocument}/{supplier.ReceiptDocuments.Count()}) zu Lieferant ({countsupplier}/{supplierListForScan.Count()}) ...");

                            bool DocumentAssigned = false;
                            List<ReceiptDocument> pdfBytes = new List<ReceiptDocument>();
                            // PDF attachments are matched by extension, ignoring case, and come
                            // first; the document itself is appended last if it is a PDF too.
                            pdfBytes.AddRange(document.ReceiptDocuments.Where(x => x.FileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase)).ToList());

                            if (document.FileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                            {
                                pdfBytes.Add(document);
                            }

                            foreach (var pdf in pdfBytes)
                            {
                                var listofordernr = new List<int>();
                                var listOfSupplierBooking = new List<int>();
                                // usedConfig ends up as the last config that returned a number,
                                // and it serves only to name a config in the assignment error
                                // message.
                                var usedConfig = new SupplierPdfScanConfigsDTO();
                                foreach (var config in configs)
                                {
                                    try
                                    {
                                        // A config that finds no number is skipped; each config
                                        // that finds one adds it, so one PDF can yield several
                                        // numbers.
                                        int? supplierBookingNumber =
                                            PdfScanner.ScanPdfForOrderNumber(config, pdf.FileBytes);
                                        if (!supplierBookingNumber.HasValue)
                                        {
                                            continue;
                                        }

                                        usedConfig = config;
                                        listofordernr.Add(supplierBookingNumber.Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        // A scan exception shows a message and returns from the
                                        // whole method, leaving all remaining documents and
                                        // suppliers unprocessed.
                                        _receiptDocumentsConnector.ShowMessageBox(ex.Message,
                                            $"Dokument \"{pdf.FileName}\" konnte mit der Konfig \"{config.Name}\" nicht gescannt werden.",
                                            MessageBoxButton.OK);
                                        return;
                                    }
                                }

                                if (listofordernr.Count != 0)
                                {
                                    foreach (int supplierBookingNumber in listofordernr)
                                    {
                                        try
                                        {
                                            CustomerAssetFilter customerAssetFilter = new CustomerAssetFilter
                                            {
                                                Number = supplierBookingNumber,
                                                OnlyActive = false
                                            };

                                            // A page size of int.MaxValue fetches every matching
                                            // booking in the single first page.
                                            int pageSize = int.MaxValue;
                                            var supplierBookingPreviewList =
                                                await _receiptDocumentsConnector
                                                    .GetSupplierBookingsThroughPagingAsync(customerAssetFilter, 1,
                                                        pageSize);
                                            // A number is skipped when the returned data is empty,
                                            // or when the status is not OK with more than one
                                            // result. A null Data falls through to the next line,
                                            // where the resulting exception is caught and reported
                                            // below.
                                            if ((supplierBookingPreviewList.Status != ResultStatus.OK &&
                                                 supplierBookingPreviewList.Data != null &&
                                                 supplierBookingPreviewList.Data.Count > 1) ||
                                                supplierBookingPreviewList.Data?.Count == 0)
                                            {
                                                continue;
                                            }

                                            // Only the first result's I3D is kept, so when several
                                            // bookings share the number the first one wins.
                                            listOfSupplierBooking.Add(supplierBookingPreviewList.Data.Result.First().I3D);

                                        }
                                        catch (Exception ex)
                                        {
                                            // Unlike a scan failure, an assignment failure only
                                            // reports the problem and the loop moves on to the
                                            // next number.
                                            _receiptDocumentsConnector.ShowMessageBox("Bestellungszuordnung",
                                                $"PDF: {pdf.Caption}\nGefundene Bestellnr. '{supplierBookingNumber}' über Konfig {usedConfig.Name} konnte nicht zugeordnet werden.\n\n{ex.Message}",
                                                MessageBoxButton.OK);
                                        }
                                    }

                                    #region Quick-Beilegung

                                    #region Zähle Einträge

                                    if (listOfSupplierBooking.Count > 0)
                                    {
                                        // Counts how often each booking I3D was found, e.g. [12,
                                        // 7, 12] becomes {12: 2, 7: 1}.
                                        Dictionary<int, int> entries =
                                            listOfSupplierBooking.Distinct().ToDictionary(x => x,
                                                x => listOfSupplierBooking.Count(y => y == x));

                                        #region Suche Höchsten Wert raus

                                        // Max starts as (0, 0) and the predicate replaces it only
                                        // on a strictly higher count, so ties keep the entry
                                        // enumerated first. LastOrDefault is called only for this
                                        // side effect, and its return value is discarded. With
                                        // {12: 2, 7: 1}, Max becomes (12, 2).
                                        KeyValuePair<int, int> Max = new KeyValuePair<int, int>();
                                        entries.LastOrDefault(x =>
                                        {
                                            if (x.Value > Max.Value)
                                            {
                                                Max = x;
                                            }

                                            return x.Value > Max.Value;
                                        });

                                        #endregion

                                        // Each PDF that yields a booking triggers its own attach
                                        // call with the whole mail document, and the flag stays
                                        // true once any of these calls succeeds.
                                        DocumentAssigned |=
                                            await SearchOrderNumberAndAddPdfToOrderDocuments(document, Max.Key);
                                    }

                                    #endregion

                                    #endregion
                                }
                            }

                            // The receipt document is deleted only after an attachment has
                            // succeeded; a failed delete shows a message and stops the whole run.
                            if (DocumentAssigned)
                            {
                                var Result = await _receiptDocumentsConnector.DeleteReceiptDocumentByI3DAsync(document.GetSupplierReceiptDocumentDTO().I3D);
                                if (Result.Status != ResultStatus.OK)
                                {
                                    this._receiptDocumentsConnector.ShowMessageBox("Konnte nicht gelöscht werden", Result.Message, MessageBoxButton.OK);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the directory that belongs to the booking head and adds the mail's bytes and
        /// file name to it. The method returns true only when the document was added and came back
        /// as a DocumentDTO; any non-OK or mistyped result returns false.
        /// </summary>
        private async Task<bool> SearchOrderNumberAndAddPdfToOrderDocuments(ReceiptDocument email, int supplierBookingI3D)
        {
            if (email == null)
            {
                return false;
            }

            Result<DirectoryDTO> orderDirectory =
                 await this._receiptDocumentsConnector.GetDirectoryReferenceAsync(supplierBookingI3D, BradefenObjectKindNumeric.SupplierBookingHead, DirectoryReferenceKind.FileBelongs);

            if (orderDirectory.Status == ResultStatus.OK)
            {
                // The type test also rejects a null Data.
                if (orderDirectory.Data is DirectoryDTO)
                {
                    DirectoryDTO supplierBooingDirectoryDTO = orderDirectory.Data as DirectoryDTO;

                    Result<DocumentDTO> documentDto = await this._receiptDocumentsConnector.AddDocumentToDirectoryAsync(
                        supplierBooingDirectoryDTO?.I3D ?? 0, email.FileBytes, email.FileName,
                        BradefenObjectKindNumeric.SupplierBookingHead);

                    if (documentDto.Status == ResultStatus.OK)
                    {
                        if (documentDto.Data is DocumentDTO)
                        {
                            DocumentDTO document = documentDto.Data as DocumentDTO;
                            // The parent's flag is checked only when the mail itself is not
                            // printed; the result of the flag update is not checked before
                            // returning true.
                            if (email.IsPrinted || email.Parent.IsPrinted)
                            {
                                await _receiptDocumentsConnector.UpdateDocumentsFlags(document.I3D, DocumentFlags.Printed);
                            }

                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public void FireOnTakeMarkedPrice()
        {
            // The null-conditional invoke makes this a no-op when nothing is subscribed.
            OnTakeMarkedPrice?.Invoke(this, EventArgs.Empty);
        }
    }
}
