/*
 * Exposes calculated share tree items grouped by device tree item, keeping the items found
 * directly apart from those taken from parents.
 */
using System.Collections.Generic;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems;

public interface IHaveCalculatedShareTreeItems
{
    Dictionary<DeviceTreeItem.DeviceTreeItem, List<ShareTreeItem.ShareTreeItem>> AllowedShareTreeItems { get; }
    Dictionary<DeviceTreeItem.DeviceTreeItem, List<ShareTreeItem.ShareTreeItem>> AllowedShareTreeItemsFromParents { get; }
}
