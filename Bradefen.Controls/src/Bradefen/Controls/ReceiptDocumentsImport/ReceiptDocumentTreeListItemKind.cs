/*
 * Tags each tree list node by kind: supplier, order, invoice, mail groups, mail, attachment or
 * document. Unknown is 0.
 */
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts;

namespace Bradefen.Controls.ReceiptDocumentsImport
{
    public enum ReceiptDocumentTreeListItemKind
    {
        Unknown,
        Supplier,
        AssignedMails,
        Order,
        Invoice,
        UnassignedMails,
        Attachment,
        EMail,
        Document
    }
}
