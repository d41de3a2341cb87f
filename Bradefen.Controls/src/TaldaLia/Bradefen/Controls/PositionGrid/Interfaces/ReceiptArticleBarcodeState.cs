/*
 * Barcode assignment states with explicit values 0 to 3; ScanBarcodeDeactivated is the default.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public enum ReceiptArticleBarcodeState
    {
        ScanBarcodeDeactivated = 0,
        ZeroBarcodesAssigned = 1,
        BarcodesPartlyAvailable = 2,
        AllBarcodesAssigned = 3
    }
}
