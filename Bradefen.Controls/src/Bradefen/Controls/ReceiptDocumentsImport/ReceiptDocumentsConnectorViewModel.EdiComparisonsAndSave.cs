/*
 * Loads the EDI positions and builds the PDF-scan comparison rows for the selected EDI head, and
 * saves print flags for the selected mail and attachment documents. LoadEdiItemsAndComparisons
 * needs SelectedEdiHead to be set. It reloads EDIPos from the connector and rebuilds
 * PdfScanCompartions in a fixed order: invoice number, date, own order number, net sum, freight,
 * insurance and gross sum. It then refreshes the status images and raises OnPdfScanned.
 * SaveChangesAsync walks the selected items, resets flags or print state on the item or on its
 * parent, collects the connector results and shows one message box for the first failure.
 */
using TaldaLia.Bradefen.WebServices.Entities.EDI;
using Bradefen.Controls.Loading;
using Bradefen.Controls.ReceiptDocumentsImport.ViewModels;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.Controls.Interfaces;

namespace Bradefen.Controls.ReceiptDocumentsImport
{
	/// <summary>
	/// The receiptdocumentsconnector view model class.
	/// </summary>
	/// <seealso cref="Bradefen.Controls.Loading.IViewModelWithLoading" />
	public partial class ReceiptDocumentsConnectorViewModel : BindableBase, IViewModelWithLoading
    {
        /// <summary>
        /// Loads the EDI receipt items of the selected EDI head and builds the scan comparisons.
        /// </summary>
        private async Task LoadEdiItemsAndComparisons()
        {
            var filter = new EDIReceiptFilter
            {
                ReceiptI3D = SelectedEdiHead.I3D,
                OrderNumber = SelectedEdiHead.BradefenOrderNumber,
                ObjectKind = BradefenObjectKindNumeric.ReceivingOrders,
                Ignored = true,
                Opened = true,
                Processed = true
            };

            // EDIPos is cleared before the await, so a null result leaves it empty while the
            // previous comparison rows stay in place and OnPdfScanned is not raised.
            this.EDIPos.Clear();

            IList<EDIReceiptItemsDTO> ediReceiptItemsResult = await _receiptDocumentsConnector.LoadEDIReceiptItems(filter);

            if (ediReceiptItemsResult is null)
            {
                return;
            }

            EDIPos.AddRange(ediReceiptItemsResult.ToList());

            this.PdfScanCompartions.Clear();

            var invoiceNumberComparison = new PdfScanComparsionViewModel(this)
            {
                Kind = "Rechnungsnummer",
                Recognized = this.SelectedEdiHead.SupplierReceiptNumber,
                Value = this.SelectedEdiHead.SupplierReceiptNumber
            };
            this.PdfScanCompartions.Add(invoiceNumberComparison);


            var SupplierReceiptDate = new PdfScanComparsionViewModel(this)
            {
                Kind = "Rechnungsdatum"
            };
            // A missing receipt date becomes an empty string in both fields; otherwise the text
            // uses the current culture's short date format.
            SupplierReceiptDate.Recognized = (this.SelectedEdiHead.SupplierReceiptDate == null ?
                string.Empty : this.SelectedEdiHead.SupplierReceiptDate.Value.ToShortDateString());
            SupplierReceiptDate.Value = (this.SelectedEdiHead.SupplierReceiptDate == null ?
                string.Empty : this.SelectedEdiHead.SupplierReceiptDate.Value.ToShortDateString());


            this.PdfScanCompartions.Add(SupplierReceiptDate);
            // Value is the matching supplier booking's number, or empty when no booking has the
            // head's order number; every booking DTO is cast to ReceiptBaseDTO.
            var ownOrderNumberComparison = new PdfScanComparsionViewModel(this)
            {
                Kind = "Eigene Bestellnummer",
                Recognized = this.SelectedEdiHead.BradefenOrderNumber.ToString(),
                Value = this.SupplierBookings.FirstOrDefault(f => ((ReceiptBaseDTO)f.DTO).Number == this.SelectedEdiHead.BradefenOrderNumber)?.DTO?.Number.ToString() ?? string.Empty
            };
            this.PdfScanCompartions.Add(ownOrderNumberComparison);

            // Value is left unset here and is built up in the loop below from the goods-inward
            // lines whose net price fits the recognized net sum.
            var netSumComparison = new PdfScanComparsionViewModel(this)
            {
                Kind = "Netto Summe",
                Recognized = ReplacePointAsComma(this.SelectedEdiHead.SupplierNetto.ToString()),
            };

            // Only the first supplier booking's goods inwards are examined; with no booking the
            // loop runs over an empty collection.
            foreach (var item in this.SupplierBookings.FirstOrDefault()?.GoodInwards ?? new ObservableCollection<GoodInwardsViewModel>())
            {
                var difference = (Convert.ToDecimal(netSumComparison.Recognized) - item.NetPrice);

                // A line is selected when the recognized net sum exceeds its net price by 0 to 5
                // inclusive, e.g. recognized 100,00 and net price 97,50 gives 2,50, so the line is
                // selected.
                if (difference <= 5 && difference >= 0)
                {
                    item.IsSelected = true;
                    // Each match adds its net price to Value in "N" format; while Value is still
                    // null, Convert.ToDecimal reads it as 0.
                    netSumComparison.Value = (Convert.ToDecimal(netSumComparison.Value) + item.NetPrice).ToString("N");
                }
            }

            // The difference is the head's net amount minus the summed matched prices; with no
            // match, Value is still null and the whole net amount becomes the difference.
            netSumComparison.Difference = (this.SelectedEdiHead.SupplierNetto - Convert.ToDecimal(netSumComparison.Value)).ToString("N");
            this.PdfScanCompartions.Add(netSumComparison);


            // Freight is the sum of prices of EDI positions whose description contains "Fracht" or
            // "Shipment" in any letter case; no match sums to 0.
            var fracht = this.EDIPos.Where(x => Regex.IsMatch(x.Description, "Fracht", RegexOptions.IgnoreCase) || Regex.IsMatch(x.Description, "Shipment", RegexOptions.IgnoreCase))?.Sum(x => x.Price) ?? 0;

            // The freight, insurance and gross rows set only Recognized, with two decimals and the
            // point replaced by a comma.
            var freightComparison = new PdfScanComparsionViewModel(this)
            {
                Kind = "Fracht",
                Recognized = ReplacePointAsComma(fracht.ToString("F2"))

            };
            this.PdfScanCompartions.Add(freightComparison);

            // Insurance uses the same rule as freight, matching "Versicherung" or "Insurance".
            var versicherung = this.EDIPos.Where(x => Regex.IsMatch(x.Description, "Versicherung", RegexOptions.IgnoreCase) || Regex.IsMatch(x.Description, "Insurance", RegexOptions.IgnoreCase))?.Sum(x => x.Price) ?? 0;

            var insuranceComparison = new PdfScanComparsionViewModel(this)
            {
                Kind = "Versicherung",
                Recognized = ReplacePointAsComma(versicherung.ToString("F2"))

            };
            this.PdfScanCompartions.Add(insuranceComparison);

            var grossSumComparison = new PdfScanComparsionViewModel(this)
            {
                Kind = "Brutto Summe",
                Recognized = ReplacePointAsComma(this.SelectedEdiHead.SupplierBrutto.ToString("F2"))
            };
            this.PdfScanCompartions.Add(grossSumComparison);
            // Status images are set only after all seven rows are added, and OnPdfScanned
            // listeners are notified last.
            this.SetStatusImagesAtComparisons();
            this.OnPdfScanned?.Invoke(this, EventArgs.Empty);

        }

        /// <summary>
        /// Saves the changes asynchronous.
        /// </summary>
        /// <returns>A task.</returns>
        public async Task SaveChangesAsync()
        {
            // Only email and attachment items are handled; other selected kinds are ignored.
            var receiptDocuments = this.SelectedReceiptDocuments
                .Where(x => 
                                x.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.EMail || 
                                x.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.Attachment
                ).ToList();


            var results = new List<Result>();

            foreach (var item in receiptDocuments)
            {

                // Items whose supplier receipt document sits under the assigned-mails node only
                // get their flags reset to 0 and then skip the save path below.
                if (item.GetSupplierReceiptDocument()?.Parent?.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.AssignedMails)
                {
                    // Under a supplier node the item's own flags are reset. Otherwise the parent's
                    // flags are set to 0, and the call sends the item's DocumentI3D with that
                    // value.
                    if (item.Parent?.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.Supplier)
                    {
                        item.Flags = 0;

                        var result = await _receiptDocumentsConnector.UpdateDocumentsFlags(item.DocumentI3D, item.Flags);
                        
                        // IsPrinted is cleared only when the returned document reports flags of 0.
                        if (result.Data != null && result.Data.Flags == 0)
                        {
                            item.IsPrinted = false;
                        }

                        results.Add(result);
                    }
                    else
                    {
                        item.Parent.Flags = 0;

                        var result = await _receiptDocumentsConnector.UpdateDocumentsFlags(item.DocumentI3D, item.Parent.Flags);

                        if (result?.Data != null && result != null && result.Data.Flags == 0)
                        {
                            item.Parent.IsPrinted = false;
                        }

                        results.Add(result);
                    }

                    continue;
                }

                // Items without a parent are skipped and add no result.
                if (item.Parent is not null)
                {
                    // Print state is cleared in memory before the save: on the item itself when
                    // its parent is a supplier, otherwise on the parent, whose DTO is then saved
                    // instead.
                    if (item.Parent?.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.Supplier)
                    {
                        item.IsPrinted = false;
                        var result = await _receiptDocumentsConnector.SaveOrUpdateSupplierReceiptDocumentAsync(item.GetSupplierReceiptDocumentDTO());
                        results.Add(result);
                    }
                    else
                    {
                        item.Parent.IsPrinted = false;
                        var result = await _receiptDocumentsConnector.SaveOrUpdateSupplierReceiptDocumentAsync(item.Parent.GetSupplierReceiptDocumentDTO());
                        results.Add(result);
                    }
                }
            }

            // Only the first failure's message is shown; the connector is cast to IShowMessageBox
            // without a check.
            if (results.Any(x=>x.Status == ResultStatus.Failed) is true)
            {
                ((IShowMessageBox)_receiptDocumentsConnector).ShowMessageBox("Speichern des PrintFlag fehlgeschlagen", results.FirstOrDefault(x => x.Status == ResultStatus.Failed)?.Message, MessageBoxButton.OK);
            }
        }
    }
}
