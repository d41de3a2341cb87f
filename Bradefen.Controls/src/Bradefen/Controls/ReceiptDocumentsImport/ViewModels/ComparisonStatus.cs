/*
 * Four comparison outcomes; None, the first member, is 0 and the default.
 */
namespace Bradefen.Controls.ReceiptDocumentsImport.ViewModels
{
    public enum ComparisonStatus
    {
        None,
        Bad,
        Neutral,
        Good
    }
}
