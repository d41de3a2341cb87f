/*
 * Grid shortcut actions for inserting freetext, title and summary rows or deleting a position;
 * None is 0.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public enum ReceiptArticleShortcuts
    {
        None,
        InsertFreetext,
        InsertTitelposition,
        InsertSummery,
        InsertTotalSummery,
        InsertPartSummery,
        DeleteReceiptArticle,
    }
}
