/*
 * Image visibility codes for a position. Undefined is 0, the first group runs from 1 to 4 and the
 * distributor group from 11 to 14. Each code pairs whether an image is available with whether it
 * is visible.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public enum ReceiptArticleImageVisibility
    {
        Undefined = 0,
        //IFC
        ImageAvailableAndVisible = 1,
        ImageAvailableAndNotVisible = 2,
        ImageNotAvailableButVisible = 3,
        ImageNotAvailableAndNotVisible = 4,

        //BradefenDistributor
        DistributorAvailableAndVisible = 11,
        DistributorAvailableAndNotVisible = 12,
        DistributorNotAvailableButVisible = 13,
        DistributorNotAvailableAndNotVisible = 14
    }
}
