/*
 * Abstract base for items that gather share tree items. Subclasses supply the items, Sid, display
 * text and image. GroupShareTreeItems groups the items by device and stores the result with a
 * change notification. Grouping runs only when that method is called, not when ShareTreeItems
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;
using Caliburn.Micro;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.PermissionWay;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.GroupTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.UserTreeItem;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.ShareItems
{
public abstract class ShareGroupingItem : PropertyChangedBase
{
  private List<Tuple<string, List<IHaveShareItem>>> _groupedShareTreeItems;

  /// <summary>
  /// These base getters return null unless a subclass overrides them.
  /// </summary>
  public virtual ObservableCollection<IHaveShareItem> ShareTreeItems { get; }
  public virtual string Sid { get; }
  public virtual string DisplayText { get; }

  public virtual ImageSource Image { get; }

  public List<Tuple<string, List<IHaveShareItem>>> GroupedShareTreeItems
  {
    get => _groupedShareTreeItems;
    set
    {
      _groupedShareTreeItems = value;
      NotifyOfPropertyChange(() => GroupedShareTreeItems);
    }
  }

  public void GroupShareTreeItems()
  {
    // Items are grouped by the device id of their share, and each group is labelled with the
    // device name of its first item. Example: three items on two devices give two tuples, ordered
    // by the first appearance of each device.
    GroupedShareTreeItems = ShareTreeItems
      .GroupBy(x => x.ShareTreeItem.Share.DeviceI3D).Select(
        x => new Tuple<string, List<IHaveShareItem>>(x.FirstOrDefault()?.ShareTreeItem.DeviceName, x.ToList())).ToList();
  }
}
}
