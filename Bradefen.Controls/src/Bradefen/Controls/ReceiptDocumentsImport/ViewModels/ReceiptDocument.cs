using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Interfaces.Administration.Documents;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts;
using DevExpress.Mvvm;

namespace Bradefen.Controls.ReceiptDocumentsImport.ViewModels
{
    /// <summary>
    /// One node of the receipt document tree: a root list (assigned or unassigned mails), a
    /// supplier, an order or a single document.
    /// </summary>
    public class ReceiptDocument : BindableBase
    {
        private readonly int? _supplierI3D;
        private readonly SupplierReceiptDocumentDTO _supplierReceiptDocument;
        private bool _isSelected;
        private bool _isPrinted;
        private bool _hasNoConfig;
        private bool _isHighlighted;

        public ReceiptDocument Parent { get; }
        public ReceiptDocumentTreeListItemKind ReceiptDocumentTreeListItemKind { get; }
        public ObservableCollection<ReceiptDocument> ReceiptDocuments { get; } = new ObservableCollection<ReceiptDocument>();
        public ObservableCollection<AccountSearchItemDTO> Accounts { get; }
        public SupplierOrderInvoicesDTO SupplierOrderInvoices { get; }

        public string Text { get; set; }
        public string Caption => Text;
        public string FileName { get; set; }
        public byte[] FileBytes { get; set; }
        public int DocumentI3D { get; set; }
        public int OrderI3D { get; set; }
        public List<int> AdditionalOrderI3Ds { get; } = new List<int>();
        public DocumentFlags Flags { get; set; }
        public bool HasWe { get; set; }
        public bool DirectDelivery { get; set; }

        public bool IsSelected { get => _isSelected; set => SetProperty(ref _isSelected, value, nameof(IsSelected)); }
        public bool IsPrinted { get => _isPrinted; set => SetProperty(ref _isPrinted, value, nameof(IsPrinted)); }
        public bool HasNoConfig { get => _hasNoConfig; set => SetProperty(ref _hasNoConfig, value, nameof(HasNoConfig)); }
        public bool IsHighlighted { get => _isHighlighted; set => SetProperty(ref _isHighlighted, value, nameof(IsHighlighted)); }

        /// <summary>
        /// A root list: unassigned mails grouped by supplier, or assigned orders grouped by
        /// supplier.
        /// </summary>
        public ReceiptDocument(ReceiptDocumentTreeListItemKind kind, IList<SupplierReceiptDocumentDTO> unassignedDocuments, IList<SupplierOrderInvoicesDTO> assignedDocuments, ObservableCollection<AccountSearchItemDTO> accounts)
        {
            ReceiptDocumentTreeListItemKind = kind;
            Accounts = accounts;
            foreach (var document in unassignedDocuments ?? new List<SupplierReceiptDocumentDTO>())
            {
                var supplier = ReceiptDocuments.FirstOrDefault(f => f.GetSupplierI3D() == document.SupplierI3D);
                if (supplier == null)
                {
                    supplier = new ReceiptDocument(this, document.SupplierI3D, accounts, new SupplierOrderInvoicesDTO());
                    ReceiptDocuments.Add(supplier);
                }
                AddEmailToUnAssignedMailsDocuments(supplier, document);
            }
            foreach (var invoices in assignedDocuments ?? new List<SupplierOrderInvoicesDTO>())
            {
                var supplier = ReceiptDocuments.FirstOrDefault(f => f.GetSupplierI3D() == invoices.SupplierI3D);
                if (supplier == null)
                {
                    supplier = new ReceiptDocument(this, invoices.SupplierI3D, accounts, invoices);
                    ReceiptDocuments.Add(supplier);
                }
                foreach (var document in invoices.OrderInvoiceDocuments ?? new List<OrderInvoiceDocumentDTO>())
                {
                    supplier.ReceiptDocuments.Add(new ReceiptDocument(invoices.OrderNumber.ToString(), supplier, invoices, document));
                }
            }
        }

        /// <summary>
        /// A supplier node, named after the supplier's account when it is known.
        /// </summary>
        public ReceiptDocument(ReceiptDocument parent, int? supplierI3D, ObservableCollection<AccountSearchItemDTO> accounts, SupplierOrderInvoicesDTO supplierOrderInvoices)
        {
            Parent = parent;
            ReceiptDocumentTreeListItemKind = ReceiptDocumentTreeListItemKind.Supplier;
            Accounts = accounts;
            SupplierOrderInvoices = supplierOrderInvoices;
            _supplierI3D = supplierI3D;
            Text = accounts?.FirstOrDefault(f => f.CustomerNumber == supplierI3D)?.AccountName ?? supplierI3D.ToString();
        }

        /// <summary>
        /// A document of an order of a supplier.
        /// </summary>
        public ReceiptDocument(string text, ReceiptDocument parent, SupplierOrderInvoicesDTO supplierOrderInvoices, OrderInvoiceDocumentDTO document)
        {
            Parent = parent;
            ReceiptDocumentTreeListItemKind = ReceiptDocumentTreeListItemKind.Document;
            SupplierOrderInvoices = supplierOrderInvoices;
            _supplierI3D = supplierOrderInvoices.SupplierI3D;
            Text = text;
            if (document != null)
            {
                DocumentI3D = document.I3D;
                OrderI3D = document.OrderI3D;
                FileName = document.FileName;
                FileBytes = document.FileData;
                Flags = document.Flags;
                IsPrinted = document.Flags.HasFlag(DocumentFlags.Printed);
            }
        }

        private ReceiptDocument(ReceiptDocument parent, SupplierReceiptDocumentDTO document)
        {
            Parent = parent;
            ReceiptDocumentTreeListItemKind = ReceiptDocumentTreeListItemKind.EMail;
            _supplierReceiptDocument = document;
            _supplierI3D = document.SupplierI3D;
            DocumentI3D = document.I3D;
            Text = document.Caption;
            FileName = document.Caption;
            FileBytes = document.FileData;
            IsPrinted = document.IsPrinted;
        }

        public int? GetSupplierI3D()
        {
            return _supplierI3D ?? Parent?.GetSupplierI3D();
        }

        /// <summary>
        /// Adds the mail document under the supplier node and returns the new node.
        /// </summary>
        public ReceiptDocument AddEmailToUnAssignedMailsDocuments(ReceiptDocument supplier, SupplierReceiptDocumentDTO document)
        {
            var node = new ReceiptDocument(supplier, document);
            supplier.ReceiptDocuments.Add(node);
            return node;
        }

        /// <summary>
        /// The supplier node this node belongs to.
        /// </summary>
        public ReceiptDocument GetSupplierReceiptDocument()
        {
            return ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.Supplier || Parent == null ? this : Parent.GetSupplierReceiptDocument();
        }

        public ReceiptDocument GetSupplierDocument()
        {
            return GetSupplierReceiptDocument();
        }

        /// <summary>
        /// The mail document of this node, with the printed state of the node.
        /// </summary>
        public SupplierReceiptDocumentDTO GetSupplierReceiptDocumentDTO()
        {
            var document = _supplierReceiptDocument ?? new SupplierReceiptDocumentDTO { SupplierI3D = GetSupplierI3D() ?? 0, I3D = DocumentI3D };
            document.IsPrinted = IsPrinted;
            return document;
        }

        /// <summary>
        /// All document nodes with a PDF file below this node.
        /// </summary>
        public List<ReceiptDocument> GetPdfDocuments()
        {
            var result = ReceiptDocuments.Where(f => f.FileName != null && f.FileName.EndsWith(".pdf", System.StringComparison.OrdinalIgnoreCase)).ToList();
            result.AddRange(ReceiptDocuments.SelectMany(f => f.GetPdfDocuments()));
            return result;
        }

        public void DeleteDocument(int documentI3D)
        {
            foreach (var node in ReceiptDocuments.ToList())
            {
                if (node.DocumentI3D == documentI3D && node.FileName != null)
                {
                    ReceiptDocuments.Remove(node);
                }
                else
                {
                    node.DeleteDocument(documentI3D);
                }
            }
        }

        public void RemoveUnprintedDocuments()
        {
            foreach (var node in ReceiptDocuments.ToList())
            {
                if (node.FileName != null && !node.IsPrinted)
                {
                    ReceiptDocuments.Remove(node);
                }
                else
                {
                    node.RemoveUnprintedDocuments();
                }
            }
        }
    }
}
