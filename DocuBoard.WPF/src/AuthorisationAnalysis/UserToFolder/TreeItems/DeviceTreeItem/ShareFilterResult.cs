/*
 * States of a share filter result, including one for a result still being calculated.
 */
namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.DeviceTreeItem
{
    public enum ShareFilterResult
    {
        IsCalculating,
        HasAccess,
        HasNoAccess
    }
}
