/*
 * Prints the documents marked for printing, hides or restores assigned documents that have neither
 * HasWe nor DirectDelivery set, and assigns the selected receipt document to supplier orders.
 * PrintMarked prints each marked document through the connector and then stores a printed flag on
 * the document or its parent, depending on where it sits in the tree. AddOrdersToDocument loads
 * the supplier's open bookings, lets the user pick orders, copies the PDF into each order and adds
 * nodes under the assigned-mails branch through AddDocumentToAssignedNode. The methods share
 * SelectedReceiptDocument, the ReceiptDocuments tree and _hiddenDocumentsWithoutWE. Remote calls
 * run inside Loading and LockUi scopes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.BusinessLogic.Sales.CustomerAssets;
using Bradefen.Controls.ReceiptDocumentsImport.Dialogs;
using Bradefen.Controls.ReceiptDocumentsImport.Interfaces;
using Bradefen.Controls.ReceiptDocumentsImport.ViewModels;
using Bradefen.Core.Extensions;
using Bradefen.Core.Utils;
using Bradefen.Controls.Loading;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.BusinessPartner.SupplierBooking;
using Bradefen.Interfaces.Administration.Documents;
using Bradefen.Interfaces.BL;
using DevExpress.Mvvm;
using TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.Receipts.SupplierOrderDocuments;
using TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Administration.Settings.ArtikelSetting;
using Bradefen.Interfaces.ReportEngine;

namespace Bradefen.Controls.ReceiptDocumentsImport
{
    public partial class ReceiptDocumentsConnectorViewModel : BindableBase, IViewModelWithLoading
    {
        private async Task PrintMarked()
        {
            // The bar is reset before the settings call, so it reads 0 even when the method stops
            // early.
            ProgressBarEditValue = 0;

            var printSettingsResult = await _receiptDocumentsConnector.GetPrintSettingsAsync();
            // If the print settings fail to load, the method returns without a message, and
            // MarkedForPrinting keeps its entries.
            if (printSettingsResult.Status == ResultStatus.Error)
            {
                return;
            }

            IsPrinting = true;
            // The value is raised before each print, so with 3 marked documents it reads 1, 2 and
            // 3 and ends equal to the maximum.
            ProgressBarEditMaximum = MarkedForPrinting.Count;

            var printResults = new List<Result>();
            var saveResults = new List<Result>();

            // A failed print does not stop the loop. Every result is collected and reported after
            // the loop ends.
            foreach (var receiptDocument in MarkedForPrinting)
            {
                ProgressBarEditValue++;

                var printResult = await _receiptDocumentsConnector.PrintDocumentAsync(printSettingsResult.Data, receiptDocument.FileBytes, receiptDocument.FileName);
                if (printResult.Status == ResultStatus.Ok)
                {
                    // If the document's supplier receipt document sits under the assigned-mails
                    // branch, only the flags are updated. Otherwise the whole supplier receipt DTO
                    // is saved.
                    if (receiptDocument.GetSupplierReceiptDocument().Parent.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.AssignedMails)
                    {
                        // Directly under a supplier node, the document carries its own flag.
                        // Deeper in the tree, such as inside an e-mail, the parent node carries
                        // the flag, and that flag is written under this document's I3D.
                        if (receiptDocument.Parent.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.Supplier)
                        {
                            receiptDocument.Flags = DocumentFlags.Printed;
                            var saveResult = await _receiptDocumentsConnector.UpdateDocumentsFlags(receiptDocument.DocumentI3D, receiptDocument.Flags);
                            // Flags are set locally before the call, but IsPrinted becomes true
                            // only if the server echoes Printed back.
                            if (saveResult.Data != null && saveResult.Data.Flags == DocumentFlags.Printed)
                            {
                                receiptDocument.IsPrinted = true;
                            }

                            saveResults.Add(saveResult);
                        }
                        else
                        {
                            receiptDocument.Parent.Flags = DocumentFlags.Printed;
                            var saveResult = await _receiptDocumentsConnector.UpdateDocumentsFlags(receiptDocument.DocumentI3D, receiptDocument.Parent.Flags);
                            if (saveResult.Data != null && saveResult.Data.Flags == DocumentFlags.Printed)
                            {
                                receiptDocument.Parent.IsPrinted = true;
                            }

                            saveResults.Add(saveResult);
                        }
                    }
                    else if (receiptDocument.Parent.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.Supplier)
                    {
                        // IsPrinted is set before the DTO is built and saved. It stays true even
                        // if the save fails.
                        receiptDocument.IsPrinted = true;
                        var saveResult = await _receiptDocumentsConnector.SaveOrUpdateSupplierReceiptDocumentAsync(receiptDocument.GetSupplierReceiptDocument().GetSupplierReceiptDocumentDTO());
                        saveResults.Add(saveResult);
                    }
                    else
                    {
                        // Outside the assigned branch, a document below a non-supplier node marks
                        // its parent as printed and saves the parent's DTO.
                        receiptDocument.Parent.IsPrinted = true;
                        var saveResult = await _receiptDocumentsConnector.SaveOrUpdateSupplierReceiptDocumentAsync(receiptDocument.Parent.GetSupplierReceiptDocumentDTO());
                        saveResults.Add(saveResult);
                    }
                }

                // The print result is recorded whether or not a save followed it.
                printResults.Add(printResult);
            }

            IsPrinting = false;

            // Each category shows at most one message box, and that box holds only the first
            // error's text.
            if (printResults.Any(x => x.Status == ResultStatus.Error))
            {
                _receiptDocumentsConnector.ShowMessageBox("Drucken fehlgeschlagen", printResults.FirstOrDefault(x => x.Status == ResultStatus.Error)?.Message, MessageBoxButton.OK);
            }

            if (saveResults.Any(x => x.Status == ResultStatus.Error))
            {
                _receiptDocumentsConnector.ShowMessageBox("Speichern des PrintFlag fehlgeschlagen", saveResults.FirstOrDefault(x => x.Status == ResultStatus.Error)?.Message, MessageBoxButton.OK);
            }

            // The list is cleared after failed prints as well, so failed documents must be marked
            // again.
            MarkedForPrinting.Clear();
        }

        private async Task OpenSettings()
        {
            // Article settings are read again after OpenSettingsView returns. _settings is
            // replaced with result.Data without checking the result status.
            _receiptDocumentsDialogs.OpenSettingsView(new Bradefen.Controls.ReceiptDocumentsImport.Dialogs.SettingsDialogViewModel(_receiptDocumentsConnector));
            var result = await _receiptDocumentsConnector.GetArticleSettings();
            _settings = result.Data;
        }

        private void HideDocuments()
        {
            // First throws if the tree has no assigned-mails node.
            var assignedList = ReceiptDocuments.First(f => f.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.AssignedMails);
            if (HideDocumentsWithoutWE)
            {
                // Hiding starts from an empty list, so a later restore brings back only what this
                // pass removed.
                _hiddenDocumentsWithoutWE.Clear();
                var pdfs = assignedList.GetPdfDocuments();
                // Selects PDFs whose HasWe and DirectDelivery are both false.
                var documnetsWE = pdfs.Where(f => f.HasWe == false && f.DirectDelivery == false).ToList();
                var toHide = new List<ReceiptDocument>();
                foreach (var doc in documnetsWE)
                {
                    // An attachment inside an e-mail hides the whole e-mail node, so its sibling
                    // attachments are hidden with it. If several attachments share one e-mail,
                    // that e-mail is added to toHide only once.
                    if (doc.Parent.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.EMail)
                    {
                        if (!toHide.Contains(doc.Parent))
                        {
                            toHide.Add(doc.Parent);
                        }
                    }
                    else
                    {
                        // A document that is not inside an e-mail is hidden on its own.
                        toHide.Add(doc);
                    }
                }

                foreach (var doc in toHide)
                {
                    // Each node is removed from the tree and kept in _hiddenDocumentsWithoutWE so
                    // it can be restored later.
                    assignedList.DeleteDocument(doc.DocumentI3D);
                    _hiddenDocumentsWithoutWE.Add(doc);
                }
            }
            else if (!HideDocumentsWithoutWE)
            {
                // On restore, each supplier node under the assigned branch gets back the hidden
                // documents with a matching supplier I3D. Hidden documents whose supplier has no
                // node stay out of the tree. The hidden list itself is emptied only on the next
                // hide.
                foreach (var supplier in assignedList.ReceiptDocuments)
                {
                    var supplierDocument = supplier.GetSupplierDocument();
                    var collectionDocuments = _hiddenDocumentsWithoutWE.Where(f => f.GetSupplierI3D() == supplierDocument.GetSupplierReceiptDocumentDTO().SupplierI3D).ToList();
                    supplier.ReceiptDocuments.AddRange(collectionDocuments);
                }

                OnHideDocumentsWithoutWE?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// addOnly matters only when the selected document already has an OrderI3D. In that case
        /// the extra order ids are only recorded, and no PDFs are copied.
        /// </summary>
        private async Task AddOrdersToDocument(bool addOnly)
        {
            AddOrdersToDocumentDialogViewModel viewModel = new AddOrdersToDocumentDialogViewModel();
            using (this.Loading("Lade"))
            using (LockUi())
            {
                // A null supplier id becomes 0. Page 1 with int.MaxValue as the page size fetches
                // every matching booking in one request.
                var result = await _receiptDocumentsConnector.GetSupplierBookingsThroughPagingAsync(new CustomerAssetFilter { CustomerI3D = SelectedReceiptDocument.GetSupplierI3D() ?? 0, OnlyOrdersWithoutCalculatedWE = true }, 1, int.MaxValue);
                foreach (var order in result.Data.Result)
                {
                    // Line breaks are flattened for display. "A\r\nB" becomes "A\rB" after the
                    // first replace and "A B" after the second.
                    order.Reciever = order.Reciever.Replace("\n", string.Empty).Replace("\r", " ");
                    // Items with blank text or a zero price are dropped before the dialog shows
                    // them.
                    order.Items = order.Items.Where(f => !string.IsNullOrWhiteSpace(f.Text) && f.Price != 0).ToList();
                    foreach (var item in order.Items)
                    {
                        item.Text = item.Text.Replace("\n", string.Empty).Replace("\r", " ");
                    }

                    viewModel.Orders.Add(order);
                }
            }

            viewModel.Employees = Employees;
            var dialogResult = _receiptDocumentsDialogs.ShowAddOrdersToDocumentsView(viewModel);
            // If the dialog is cancelled or no orders are chosen, the method returns before
            // LoadGoodInwards runs.
            if (!dialogResult)
            {
                return;
            }

            if (viewModel.SelectedOrders == null || !viewModel.SelectedOrders.Any())
            {
                return;
            }

            // This is the first assignment, for a document not yet linked to any order.
            if (SelectedReceiptDocument.OrderI3D == 0)
            {
                try
                {
                    using (this.Loading("Zuordnen"))
                    using (LockUi())
                    {
                        if (SelectedReceiptDocument == null)
                        {
                            throw new Exception("Es wurde kein Dokument selektiert.");
                        }

                        // Every selected order gets its own copy of the PDF. The copy results are
                        // collected so that deletion can depend on all of them.
                        var orderI3Ds = viewModel.SelectedOrders.Select(x => x.I3D).ToList();
                        var saveResults = new List<bool>();
                        foreach (var orderI3D in orderI3Ds)
                        {
                            var copyResult = await SearchOrderNumberAndAddPdfToOrderDocuments(SelectedReceiptDocument, orderI3D);
                            saveResults.Add(copyResult);
                        }

                        // The source document is deleted only if the assigned-node step returned
                        // true and every copy succeeded.
                        var addToAssignedNodeResult = await AddDocumentToAssignedNode(orderI3Ds);
                        if (addToAssignedNodeResult)
                        {
                            if (saveResults.All(x => x == true))
                            {
                                // If the e-mail holds other attachments, the user is asked first,
                                // and the document is deleted only on a nonzero answer. A lone
                                // document is deleted without asking.
                                if (SelectedReceiptDocument.Parent.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.EMail && SelectedReceiptDocument.Parent.ReceiptDocuments.Count > 1)
                                {
                                    var result = _receiptDocumentsConnector.ShowMessageBox("Weitere Anhänge in der E-Mail vorhanden", "In der E-Mail befinden sich weitere Anhänge, wollen Sie diese noch zuordnen?", MessageBoxButton.YesNo);
                                    if (result != 0)
                                    {
                                        await DeleteSelectedDocument();
                                    }
                                }
                                else
                                {
                                    await DeleteSelectedDocument();
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any error, including the missing-selection exception, is shown, and the
                    // method returns before goods inwards are reloaded.
                    _receiptDocumentsConnector.ShowMessageBox("Fehler beim Zuordnen", "Beim Zuordnen ist ein Fehler aufgetreten: " + e.Message, MessageBoxButton.OK);
                    return;
                }
            }

            // This is a separate check rather than an else, so it runs whenever OrderI3D is
            // nonzero at this point. Orders equal to the current OrderI3D are skipped.
            if (SelectedReceiptDocument.OrderI3D != 0)
            {
                var orderI3Ds = viewModel.SelectedOrders.Where(f => f.I3D != SelectedReceiptDocument.OrderI3D).Select(f => f.I3D).ToList();
                if (addOnly)
                {
                    SelectedReceiptDocument.AdditionalOrderI3Ds.AddRange(orderI3Ds);
                }
                else
                {
                    foreach (var orderI3d in orderI3Ds)
                    {
                        // The results of the copy and of the node addition are ignored on this
                        // path.
                        await SearchOrderNumberAndAddPdfToOrderDocuments(SelectedReceiptDocument, orderI3d);
                    }

                    await AddDocumentToAssignedNode(orderI3Ds);
                }
            }

            // Goods inwards are reloaded after both paths, with the calculated ones hidden.
            await LoadGoodInwards();
            ShowCalculatedGoodInwards = false;
        }

        private async Task<bool> AddDocumentToAssignedNode(List<int> orderI3Ds)
        {
            var assignedList = ReceiptDocuments.First(f => f.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.AssignedMails);
            // Finds the supplier node under the assigned branch by matching supplier I3D. If none
            // exists, a new one is created; .Value throws there if the selected document has no
            // supplier id.
            var supplierNode = assignedList.ReceiptDocuments.FirstOrDefault(f => f.GetSupplierI3D() == SelectedReceiptDocument.GetSupplierI3D());
            if (supplierNode == null)
            {
                supplierNode = new ReceiptDocument(assignedList, SelectedReceiptDocument.GetSupplierI3D().Value, AccountSearchItems, new TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.SupplierOrderInvoicesDTO());
                assignedList.ReceiptDocuments.Add(supplierNode);
            }

            TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.Receipts.SupplierOrderDocuments.SupplierOrderInvoiceDocumentFilter supplierOrderInvoiceDocumentFilter = new TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.Receipts.SupplierOrderDocuments.SupplierOrderInvoiceDocumentFilter();
            supplierOrderInvoiceDocumentFilter.OrderI3Ds.AddRange(orderI3Ds);

            // A single request fetches the invoice documents for all of the given order ids.
            var orderDocumentsResult = await _receiptDocumentsConnector.GetSupplierOrderInvoicesDocumentsAsync(supplierOrderInvoiceDocumentFilter);

            var documents = orderDocumentsResult.Data.ToList();
            if (!documents.Any())
            {
                // When no documents come back, the method returns false, but a supplier node
                // created above stays in the tree.
                return false;
            }

            // Each returned order document becomes a child node labelled with its order number.
            // Its file is the first one whose name contains the selected document's file name, or
            // null if none matches.
            var receiptDocuments = from invoiceDocument in documents
                                   select new ReceiptDocument(
                                       invoiceDocument.OrderNumber.ToString(),
                                       supplierNode,
                                       invoiceDocument,
                                       invoiceDocument.OrderInvoiceDocuments.FirstOrDefault(f => f.FileName.Contains(SelectedReceiptDocument.FileName)));
            supplierNode.ReceiptDocuments.AddRange(receiptDocuments);
            return true;
        }

        public async Task DeleteSelectedDocument()
        {
            // The local node is removed from the unassigned list whatever the server call returns.
            await _receiptDocumentsConnector.DeleteReceiptDocumentByI3DAsync(SelectedReceiptDocument.DocumentI3D);
            var unassignedList = ReceiptDocuments.First(f => f.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.UnassignedMails);
            unassignedList.DeleteDocument(SelectedReceiptDocument.DocumentI3D);
        }

        /// <summary>
        /// The returned handle re-enables the UI when disposed, including when an exception leaves
        /// a using block. There is no counting, so disposing any one handle re-enables the UI, even
        /// if other LockUi scopes are still open.
        /// </summary>
        public IDisposable LockUi()
        {
            UIEnabled = false;
            return new DisposableAction(() => { UIEnabled = true; });
        }
    }
}
