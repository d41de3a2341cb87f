/*
 * Order states with explicit values 0 to 3; None is the default.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public enum ReceiptArticleOrderState
    {
        None = 0,
        NotOrdered = 1,
        PartlyOrdered = 2,
        AllOrdered = 3
    }
}
