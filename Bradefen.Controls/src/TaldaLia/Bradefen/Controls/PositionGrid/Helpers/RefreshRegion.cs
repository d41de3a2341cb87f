/*
 * Three position grid refresh regions; RecalculateSpecialPositions is 0 and the default.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Helpers
{
    public enum RefreshRegion
    {
        RecalculateSpecialPositions,
        RefreshPositionOrder,
        RefreshPositionDisplayNumber
    }
}
