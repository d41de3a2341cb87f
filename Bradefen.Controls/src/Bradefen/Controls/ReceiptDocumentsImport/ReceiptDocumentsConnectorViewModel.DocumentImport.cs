/*
 * Imports supplier receipt PDFs and reconciles supplier invoice documents against scanned bill
 * numbers. AddDocument has the user pick PDF files and then one supplier, saves each file through
 * the connector, and files the saved document under the unassigned-mails node of the
 * ReceiptDocuments tree. GetSupplierConfig turns a supplier's stored scan settings into
 * PdfScanConfig objects, and RemoveAllCalculatedPdfs uses the configs in PdfScanConfigs to find
 * bill numbers in PDFs and mail attachments. Each matched document is moved on the server to its
 * bill's directory and dropped from its invoice. The rest covers the loading state and opening the
 * selected PDF in outgoing payment.
 */
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts;
using Bradefen.Controls.FileViewer;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.Loading;
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Controls.PdfScanning.Config;
using Bradefen.Controls.PdfScanning.Config.Serialization;
using Bradefen.Controls.ReceiptDocumentsImport.Interfaces;
using Bradefen.Controls.ReceiptDocumentsImport.ViewModels;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Sales.Receipts.SupplierReceiptDocuments;
using DevExpress.Mvvm;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;


namespace Bradefen.Controls.ReceiptDocumentsImport
{
    public partial class ReceiptDocumentsConnectorViewModel : BindableBase, IViewModelWithLoading
    {
        private async Task AddDocument()
        {

            var receiptDocuments = new OpenFileDialog
            {
                Filter = "PDF-Dateien|*.pdf|PDF-Dateien|*.PDF|PDF-Dateien|*.Pdf",
                Multiselect = true
            };


            // ShowDialog returns a nullable bool, so only an explicit false (cancel) stops here.
            if (receiptDocuments.ShowDialog() == false)
            {
                return;
            }

            // The account search opens in supplier mode with an empty preset list; the chosen
            // account becomes the owner of every picked file.
            var idialog = new SearchAccountViewModel(_receiptDocumentsConnector, false, SearchAccountMode.Supplier,
                new List<AccountSearchItemDTO>());

            var dialogResult = _receiptDocumentsDialogs.ShowSearchAccountView(idialog);
            // Stops without saving anything if the dialog was not confirmed or no account was
            // selected.
            if (!dialogResult || idialog.SelectedAccounts == null || !idialog.SelectedAccounts.Any())
            {
                return;
            }

            // Every file in this run goes to the first selected account; the fallback is used only
            // if that first entry is null.
            var supplier = idialog.SelectedAccounts.FirstOrDefault() ?? new AccountSearchItemDTO();
            foreach (var filename in receiptDocuments.FileNames)
            {
                // The whole file is loaded into memory; a read error is not caught here, so the
                // remaining files are not processed.
                var fileData = File.ReadAllBytes(filename);


                var document = new SupplierReceiptDocumentDTO
                {
                    SupplierI3D = supplier.I3D,
                    Caption = Path.GetFileName(filename),
                    DocumentsToSupplierBookings = new List<SupplierReceiptDocumentToSupplierBookingDTO>(),
                    FileData = fileData,
                    FileType = SupplierReceiptDocumentFileType.Pdf,
                    IsPrinted = false
                };

                // The loading message and UI lock are taken per file and released at the end of
                // this block, including when an error leads to the next file.
                using (this.Loading("Speichern"))
                using (LockUi())
                {
                    var result = await _receiptDocumentsConnector.SaveOrUpdateSupplierReceiptDocumentAsync(document);
                    // A failed save shows the server message and skips this file, so it never
                    // appears in the tree.
                    if (result.Status == ResultStatus.Error)
                    {
                        _receiptDocumentsConnector.ShowMessageBox("Dokument " + Path.GetFileName(filename) + " konnte nicht gespeichert werden", result.Message,
                            MessageBoxButton.OK);
                        continue;
                    }

                    // The server-assigned id is copied back so the tree entry created below refers
                    // to the saved record.
                    document.I3D = result.Data.I3D;
                }


                // The supplier is added once per saved file, so three saved files add the same
                // account three times.
                AccountSearchItems.Add(supplier);

                // Saved documents are shown only if the unassigned-mails node exists; otherwise
                // they are stored but not added to the tree.
                var mailsSammelDocument = ReceiptDocuments.FirstOrDefault(f => f.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.UnassignedMails);

                if (mailsSammelDocument != null)
                {
                    ReceiptDocument? existingDocument = null;

                    // The first child whose supplier id matches receives the document, and the
                    // search stops there.
                    foreach (var sameSupplierDocumentMail in mailsSammelDocument.ReceiptDocuments)
                    {
                        if (sameSupplierDocumentMail.GetSupplierI3D() == document.SupplierI3D)
                        {
                            existingDocument = sameSupplierDocumentMail.AddEmailToUnAssignedMailsDocuments(sameSupplierDocumentMail, document);
                            break;
                        }
                    }

                    // With no child for this supplier yet, a new one is created with an empty
                    // invoice DTO, receives the document and is appended to the node.
                    if (existingDocument == null)
                    {
                        var receiptDocument = new ReceiptDocument(mailsSammelDocument, (int)document.SupplierI3D, AccountSearchItems,
                            new SupplierOrderInvoicesDTO());
                        existingDocument = receiptDocument.AddEmailToUnAssignedMailsDocuments(receiptDocument, document);

                        mailsSammelDocument.ReceiptDocuments.Add(receiptDocument);
                    }

                    // The selection ends on the entry of the last successfully saved file.
                    SelectedReceiptDocument = existingDocument;
                }
            }
        }

        /// <summary>
        /// Returns an empty list for a null DTO; otherwise each non-null stored config is
        /// deserialized in a fixed order (invoice number, date, own purchase number, net, freight,
        /// insurance, gross), giving zero to seven entries.
        /// </summary>
        public List<PdfScanConfig> GetSupplierConfig(SupplierPdfScanConfigsDTO? supplierPdfScanConfigsDto)
        {
            if (supplierPdfScanConfigsDto == null)
            {
                return new List<PdfScanConfig>();
            }

            var deserializer = new PdfScanConfigSerializer();
            var supplierConfigs = new List<PdfScanConfig>();
            if (supplierPdfScanConfigsDto.InvoiceNumberPdfScanConfig != null)
            {
                supplierConfigs.Add(deserializer.Deserialize(supplierPdfScanConfigsDto.InvoiceNumberPdfScanConfig));
            }

            if (supplierPdfScanConfigsDto.InvoiceDatePdfScanConfig != null)
            {
                supplierConfigs.Add(deserializer.Deserialize(supplierPdfScanConfigsDto.InvoiceDatePdfScanConfig));
            }

            if (supplierPdfScanConfigsDto.OwnPurchaseNumberPdfScanConfig != null)
            {
                supplierConfigs.Add(deserializer.Deserialize(supplierPdfScanConfigsDto.OwnPurchaseNumberPdfScanConfig));
            }

            if (supplierPdfScanConfigsDto.NetSumPdfScanConfig != null)
            {
                supplierConfigs.Add(deserializer.Deserialize(supplierPdfScanConfigsDto.NetSumPdfScanConfig));
            }

            if (supplierPdfScanConfigsDto.FreightPdfScanConfig != null)
            {
                supplierConfigs.Add(deserializer.Deserialize(supplierPdfScanConfigsDto.FreightPdfScanConfig));
            }

            if (supplierPdfScanConfigsDto.InsurancePdfScanConfig != null)
            {
                supplierConfigs.Add(deserializer.Deserialize(supplierPdfScanConfigsDto.InsurancePdfScanConfig));
            }

            if (supplierPdfScanConfigsDto.GrossSumNumberPdfScanConfig != null)
            {
                supplierConfigs.Add(deserializer.Deserialize(supplierPdfScanConfigsDto.GrossSumNumberPdfScanConfig));
            }


            return supplierConfigs;
        }

        /// <summary>
        /// Mutates the passed invoices by removing matched documents, then returns only the
        /// invoices that still have documents.
        /// </summary>
        public async Task<List<SupplierOrderInvoicesDTO>> RemoveAllCalculatedPdfs(
            List<SupplierOrderInvoicesDTO> supplierInvoiceDtos)
        {
            try
            {
                // Loops over a copy of the outer list.
                foreach (var supplierInvoice in new List<SupplierOrderInvoicesDTO>(supplierInvoiceDtos.ToList()))
                {
                    //documents
                    supplierInvoice.OrderInvoiceDocuments =
                        supplierInvoice.OrderInvoiceDocuments.ToList(); //clone old properties
                    // An invoice whose supplier has no scan config is left untouched.
                    var configs = PdfScanConfigs.Where(f =>
                        f.SupplierI3D == supplierInvoice.SupplierI3D).ToList();
                    if (configs.Any())
                    {
                        // Enumerates a snapshot so that removing a document from the invoice list
                        // inside the loop does not break the enumeration.
                        foreach (var document in supplierInvoice.OrderInvoiceDocuments.ToList()
                                     )
                        {
                            if (document.FileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                            {
                                foreach (var config in configs)
                                {
                                    // Every config is tried, even after an earlier config already
                                    // found a match for this document.
                                    var invoiceBillNumber =
                                        PdfScanning.PdfScanner.ScanPdfForBillNumber(config, document.FileData);
                                    if (!string.IsNullOrWhiteSpace(invoiceBillNumber))
                                    {
                                        // Takes the first bill of this invoice whose number equals
                                        // the scanned text exactly, which is an ordinal,
                                        // case-sensitive comparison.
                                        var foundInvoiceForBillNumber = supplierInvoice.OrderInvoiceBillNumbers.FirstOrDefault(f => f.BillNumber.Equals(invoiceBillNumber));
                                        if (foundInvoiceForBillNumber != null)
                                        {
                                            // Removing the document keeps it out of the returned
                                            // result, and the next call moves it to the matched
                                            // bill's directory on the server.
                                            supplierInvoice.OrderInvoiceDocuments.Remove(document);

                                            await this._receiptDocumentsConnector.UpdateDocumentOwnerDirI3D(document.I3D,
                                                foundInvoiceForBillNumber.DocDirI3D);
                                        }
                                    }
                                }
                            }

                            // Mail files are parsed to get their attachments, and every attachment
                            // is scanned whatever its type; a match removes and moves the whole
                            // mail document.
                            if (document.FileName.EndsWith(".eml", StringComparison.OrdinalIgnoreCase) ||
                                document.FileName.EndsWith(".msg", StringComparison.OrdinalIgnoreCase))
                            {
                                var emailViewModel = new EmailFilePreviewViewModel();
                                emailViewModel.Initialize(document.FileName, document.FileData);

                                if (emailViewModel.Attachements != null)
                                {
                                    foreach (var attachment in emailViewModel.Attachements)
                                    {
                                        foreach (var config in configs)
                                        {


                                            // Failures are caught per attachment and config, so
                                            // one unreadable attachment is reported and scanning
                                            // goes on with the next config.
                                            try
                                            {
                                                var invoiceBillNumber =
                                                    PdfScanning.PdfScanner.ScanPdfForBillNumber(config,
                                                        attachment.Data);
                                                if (string.IsNullOrWhiteSpace(invoiceBillNumber))
                                                {
                                                    continue;
                                                }

                                                var foundInvoiceForBillNumber = supplierInvoice.OrderInvoiceBillNumbers.FirstOrDefault(f => f.BillNumber.Equals(invoiceBillNumber));
                                                if (foundInvoiceForBillNumber != null)
                                                {
                                                    supplierInvoice.OrderInvoiceDocuments.Remove(document);

                                                    await this._receiptDocumentsConnector.UpdateDocumentOwnerDirI3D(
                                                        document.I3D, foundInvoiceForBillNumber.DocDirI3D);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // The supplier name for the message comes from
                                                // AccountSearchItems and is left blank if that
                                                // supplier is not listed.
                                                var account = this.AccountSearchItems.FirstOrDefault(f =>
                                                    f.I3D == supplierInvoice.SupplierI3D);

                                                _receiptDocumentsConnector.ShowMessageBox(
                                                    $"Ein Fehler beim Scannen der Datei ist aufgetreten",
                                                    $"Lieferant: {account?.AccountName}\nDokument: {document.FileName}\n{ex.Message}",
                                                    MessageBoxButton.OK);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any other failure ends processing of the remaining invoices, but the filtered
                // list is still returned below.
                _receiptDocumentsConnector.ShowMessageBox(
                    $"Ein Fehler ist aufgetreten",
                    exception.Message,
                    MessageBoxButton.OK);
            }

            // For example, an invoice whose two PDFs both matched bills now has no documents and
            // is left out, while its moved documents stay updated on the server.
            return supplierInvoiceDtos.Where(x => x.OrderInvoiceDocuments.Count != 0).ToList();
        }

        /// <summary>
        /// Explicit interface members keep these properties off the public surface; the values sit
        /// in the BindableBase property store, so setting them notifies bindings.
        /// </summary>
        bool IViewModelWithLoading.IsLoading
        {
            get { return GetProperty(() => ((IViewModelWithLoading)this).IsLoading); }
            set { SetProperty(() => ((IViewModelWithLoading)this).IsLoading, value); }
        }

        string IViewModelWithLoading.LoadingMessage
        {
            get { return GetProperty(() => ((IViewModelWithLoading)this).LoadingMessage); }
            set { SetProperty(() => ((IViewModelWithLoading)this).LoadingMessage, value); }
        }


        /// <summary>
        /// True only for a selected document that has a file name, is not linked to an order
        /// (OrderI3D is 0) and ends in .pdf in any casing; a null selection gives false.
        /// </summary>
        public bool CanOpenDocumentInOutgoingPayment()
        {
            if (this.SelectedReceiptDocument?.FileName != null && this.SelectedReceiptDocument?.OrderI3D == 0)
            {
                return this.SelectedReceiptDocument.FileName.EndsWith(".pdf",StringComparison.OrdinalIgnoreCase);
            }

            return false;
        }

        /// <summary>
        /// Expects a selected document, as ensured by CanOpenDocumentInOutgoingPayment; the DTO is
        /// always sent with OrderI3D 0.
        /// </summary>
        public void OpenDocumentInOutgoingPayment()
        {
            this._receiptDocumentsConnector.OpenDocumentInOutgoingPayment(new OrderInvoiceDocumentDTO()
            {
                I3D = this.SelectedReceiptDocument.DocumentI3D,
                FileData = this.SelectedReceiptDocument.FileBytes,
                FileName = this.SelectedReceiptDocument.FileName,
                OrderI3D = 0,
                Flags = this.SelectedReceiptDocument.Flags,
            });
        }

        /// <summary>
        /// Matches an open booking to the selected EDI head by order number; SelectedEdiHead must
        /// not be null when this runs.
        /// </summary>
        private bool IsOpenBookingOfSelectedEdiHead(OpenBookingViewModel f)
        {
            return f.DTO.Number == this.SelectedEdiHead.BradefenOrderNumber;
        }
    }
}
