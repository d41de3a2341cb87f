/*
 * Calculates goods-inward bookings for the selected receipt document. It first checks the scanned
 * comparison values for an invoice number and a parseable invoice date, and checks that at least
 * one goods-inward line is selected or undecided. It then marks or prints the document if
 * required. The selected lines of each supplier booking are saved through SaveGoodsInwards, and
 * commission e-mails are then composed and sent for that booking's distinct receipt orders.
 * Finally the calculated document is removed from the left tree and a new one is selected. All of
 * this runs under a loading indicator and a UI lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.Loading;
using Bradefen.Controls.ReceiptDocumentsImport.Dialogs;
using Bradefen.Controls.ReceiptDocumentsImport.ViewModels;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.Warehousing.Commissions;
using DevExpress.Mvvm;

#pragma warning disable CS1591, CS1572, CS1573

namespace Bradefen.Controls.ReceiptDocumentsImport
{
    public partial class ReceiptDocumentsConnectorViewModel : BindableBase, IViewModelWithLoading
    {
        private async Task CalculateSelectedSupplierBookings()
        {
            // Both disposables are released on every exit path, including the early returns after
            // a failed check.
            using (this.Loading("Kalkuliere"))
            using (LockUi())
            {
                // Only the first comparison of this kind is checked, and its value is only tested
                // for presence here.
                PdfScanComparsionViewModel invoiceNumberComparison = PdfScanCompartions.FirstOrDefault(f => f.Kind.Equals("Rechnungsnummer"));
                if (invoiceNumberComparison == null || string.IsNullOrWhiteSpace(invoiceNumberComparison.Value))
                {
                    _receiptDocumentsConnector.ShowMessageBox("WE-Kalk nicht möglich.", "Keine Rechnungsnummer gefunden.", MessageBoxButton.OK);
                    return;
                }

                PdfScanComparsionViewModel invoiceDateComparison = PdfScanCompartions.FirstOrDefault(f => f.Kind.Equals("Rechnungsdatum"));
                if (invoiceDateComparison == null || string.IsNullOrWhiteSpace(invoiceDateComparison.Value))
                {
                    _receiptDocumentsConnector.ShowMessageBox("WE-Kalk nicht möglich.", "Keine Rechnungsdatum gefunden.", MessageBoxButton.OK);
                    return;
                }

                // TryParse uses the current culture, so a value like "03.04.2024" is read
                // according to the machine's date settings.
                if (!DateTime.TryParse(invoiceDateComparison.Value, out var date))
                {
                    _receiptDocumentsConnector.ShowMessageBox("Falsches Format.", "Das Rechnungsdatum \"" + invoiceDateComparison.Value + "\" konnte nicht in ein Datum umgewandelt werden.", MessageBoxButton.OK);
                    return;
                }

                // A line counts as chosen unless IsSelected is explicitly false: a booking whose
                // lines are {false, null} passes because of the null line.
                if (!SupplierBookings.Any((OpenBookingViewModel f) => f.GoodInwards.Any((GoodInwardsViewModel x) => x.IsSelected.GetValueOrDefault() || !x.IsSelected.HasValue)))
                {
                    _receiptDocumentsConnector.ShowMessageBox("WE-Kalk nicht möglich.", "Keine zu kalkulierende Positionen gewählt.", MessageBoxButton.OK);
                    return;
                }

                // With auto-marking on, the document is added to MarkedForPrinting whether or not
                // it was already printed.
                if (_settings.ReceiptConnectorAutoMarkCalcDocumentsToPrint)
                {
                    MarkedForPrinting.Add(SelectedReceiptDocument);
                }

                // The user is asked only when auto-marking is off and the document is unprinted.
                // Cancelling the dialog, or any PrintIndex other than 0 or 1, leaves printing
                // untouched.
                if (!SelectedReceiptDocument.IsPrinted && !_settings.ReceiptConnectorAutoMarkCalcDocumentsToPrint)
                {
                    MarkForPrintViewModel markForPrintViewModel = new MarkForPrintViewModel();
                    if (_receiptDocumentsDialogs.ShowMarkForPrintView(markForPrintViewModel))
                    {
                        if (markForPrintViewModel.PrintIndex == 0)
                        {
                            MarkedForPrinting.Add(SelectedReceiptDocument);
                        }
                        else if (markForPrintViewModel.PrintIndex == 1)
                        {
                            // PrintIndex 1 prints immediately instead of queuing the document.
                            PrintCommand.Execute(null);
                        }
                    }
                }

                // The loop runs over a copy, so changes to SupplierBookings during the awaits
                // below cannot break the enumeration.
                foreach (OpenBookingViewModel supplierBooking in new List<OpenBookingViewModel>(SupplierBookings))
                {
                    // This uses the same true-or-null rule as the check above, so a booking with
                    // only explicitly deselected lines passes an empty list.
                    List<GoodInwardsViewModel> selectedGoodInwards =
                        (from x in supplierBooking.GoodInwards
                         where x.IsSelected.GetValueOrDefault() || !x.IsSelected.HasValue
                         select x).ToList();
                    try
                    {
                        // A false result or an exception stops the whole run: later bookings,
                        // this booking's commission e-mails and the tree removal are skipped.
                        if (!await SaveGoodsInwards(selectedGoodInwards))
                        {
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        _receiptDocumentsConnector.ShowMessageBox("Kalkulationserstellung", "Bei der Kalkulationserstellung ist ein Fehler aufgetreten: " + ex.Message + ".", MessageBoxButton.OK);
                        return;
                    }

                    // The query is lazy and is evaluated after the save. Null order ids are
                    // dropped, and Distinct ensures that each receipt order is composed once, even
                    // when several items share it.
                    IEnumerable<int?> receiptOrderI3Ds = (from f in supplierBooking.Items
                                                where f.DTO.ReceiptOrderI3D.HasValue
                                                select f.DTO.ReceiptOrderI3D).Distinct();
                    foreach (int? receiptOrderI3D in receiptOrderI3Ds)
                    {
                        // GetValueOrDefault never falls back to 0 here, because the query excluded
                        // null ids.
                        Result<CommissionOrderEmailDTO> result = await _receiptDocumentsConnector.ComposeCommissionOrderEmail(receiptOrderI3D.GetValueOrDefault(), sendEmailManually: false);
                        // An error for one order is shown and skipped; the remaining orders and
                        // bookings still run.
                        if (result.Status == ResultStatus.Error)
                        {
                            _receiptDocumentsConnector.ShowMessageBox("Hinweis", result.Message, MessageBoxButton.OK);
                            continue;
                        }

                        // A composed e-mail with no body, no subject and no recipients is skipped
                        // without a message.
                        if (string.IsNullOrEmpty(result.Data.BodyRtf) && string.IsNullOrEmpty(result.Data.Subject) && !result.Data.To.Any())
                        {
                            continue;
                        }

                        using (this.Loading("Kommissionierungs E-Mail senden..."))
                        {
                            await _receiptDocumentsConnector.SendCommissionEmail(result.Data);
                        }
                    }
                }

                // The removal runs once, after every supplier booking is calculated,
                // and acts on the calculated document, which stays selected until then.
                try
                {
                    // In the supplier case only the document itself is removed. The supplier node
                    // is dropped as well once it has no documents left.
                    if (SelectedReceiptDocument?.Parent?.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.Supplier)
                    {
                        ReceiptDocument parent = SelectedReceiptDocument?.Parent;
                        // The flag is raised only around the Remove call. The finally block clears
                        // it again if Remove throws.
                        _preventLoadingFromFalseDocument = true;
                        parent?.ReceiptDocuments?.Remove(SelectedReceiptDocument);
                        _preventLoadingFromFalseDocument = false;
                        if (parent.ReceiptDocuments.Count == 0)
                        {
                            parent?.Parent?.ReceiptDocuments?.Remove(parent);
                        }
                        else
                        {
                            // The new selection is the first document of the grandparent's first
                            // child, which need not be the supplier node just edited.
                            SelectedReceiptDocument = parent?.Parent?.ReceiptDocuments?.FirstOrDefault()?.ReceiptDocuments?.FirstOrDefault();
                        }
                    }
                    else if (SelectedReceiptDocument?.Parent?.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.EMail)
                    {
                        // In the e-mail case the whole e-mail node is removed from its parent,
                        // taking any sibling documents with it.
                        _preventLoadingFromFalseDocument = true;
                        SelectedReceiptDocument?.Parent?.Parent?.ReceiptDocuments?.Remove(SelectedReceiptDocument?.Parent);
                        _preventLoadingFromFalseDocument = false;
                        SelectedReceiptDocument = SelectedReceiptDocument?.Parent?.Parent?.ReceiptDocuments?.FirstOrDefault()?.ReceiptDocuments?.FirstOrDefault();
                    }
                }
                catch (Exception ex)
                {
                    // Tree errors are only reported. The bookings saved above stay calculated.
                    _receiptDocumentsConnector.ShowMessageBox("Rechnung aus dem Baum entfernen", "Beim entfernen der Rechnung aus dem linken Baum ist ein Fehler aufgetreten. " + ex.Message, MessageBoxButton.OK);
                }
                finally
                {
                    // Resetting here guarantees the flag never stays raised after an exception in
                    // either branch.
                    _preventLoadingFromFalseDocument = false;
                }
            }
        }
    }
}
