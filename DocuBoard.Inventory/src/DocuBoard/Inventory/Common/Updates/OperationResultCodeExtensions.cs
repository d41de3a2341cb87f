/*
 * Turns a Windows Update Agent operation result code into a short German status label for display.
 */
using WUApiLib;

namespace DocuBoard.Inventory.Common.Updates
{
    public static class OperationResultCodeExtensions
    {
       public static string ToReadableString(this OperationResultCode resultCode)
        {
            switch(resultCode)
            {
                // A not-started operation is labelled as not installed, describing the update
                // rather than the operation.
                case OperationResultCode.orcNotStarted: return "Nicht installiert";
                case OperationResultCode.orcInProgress: return "Wird installiert";
                case OperationResultCode.orcSucceeded: return "Installiert";
                case OperationResultCode.orcSucceededWithErrors: return "Installiert mit Fehlern";
                case OperationResultCode.orcFailed: return "Fehlgeschlagen";
                case OperationResultCode.orcAborted: return "Abgebrochen";
                // Any value outside these six cases gets the unknown label instead of throwing.
                default: return "Unbekannt";
            }
        }
    }
}
