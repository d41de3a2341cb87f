/*
 * Picking states with explicit values 0 to 3; None is the default.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public enum ReceiptArticlePickingState
    {
        None = 0,
        NotPicked = 1,
        PartlyPicked = 2,
        AllPicked = 3
    }
}
