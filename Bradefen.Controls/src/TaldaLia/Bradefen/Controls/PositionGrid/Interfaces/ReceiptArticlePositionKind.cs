/*
 * Position kinds valued 0 to 7, plus Cargo fixed at 50; Default is 0.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public enum ReceiptArticlePositionKind
    {
        Default = 0,
        Alternative = 1,
        Optional = 2,
        Informative = 3,
        OnDemand = 4,
        OnEffort = 5,
        NoService = 6,
        NoServiceOptional = 7,
        Cargo = 50
    }
}
