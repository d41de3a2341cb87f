/*
 * Four connector modes with explicit integer values from 0 to 3.
 */
namespace Bradefen.Controls.ReceiptDocumentsImport
{
    public enum ReceiptDocumentsConnectorMode
    {
        DeliveryLists = 0,
        Invoices = 1,
        OrderConfirmation = 2,
        InvoicesSummaryAccount = 3,
    }
}
