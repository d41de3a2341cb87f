/*
 * Implemented by tree items that carry an associated share tree item.
 */
namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems
{
    public interface IHaveShareItem
    {
        ShareTreeItem.ShareTreeItem ShareTreeItem { get; }
    }
}
