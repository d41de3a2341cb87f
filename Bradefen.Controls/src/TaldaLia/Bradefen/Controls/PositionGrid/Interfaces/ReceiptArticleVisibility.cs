/*
 * Hidden is 0 and therefore the default value, while Visible is 1.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public enum ReceiptArticleVisibility
    {
        Visible = 1,
        Hidden = 0,
        HiddenThroughParent = 2
    }
}
