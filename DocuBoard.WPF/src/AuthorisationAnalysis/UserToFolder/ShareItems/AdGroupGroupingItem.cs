/*
 * A grouping item built around the first AD group seen for a Sid. AdGroups starts with that group,
 * and the base class groups it by device through ShareTreeItems.
 */
using System.Collections.ObjectModel;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.GroupTreeItem;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.ShareItems
{
/// <summary>
/// Combines AD-groups that have the same Sid
/// </summary>
public class AdGroupGroupingItem : ShareGroupingItem
{
  private readonly AdGroupTreeItem _firstAdGroupTree;

  public AdGroupGroupingItem(AdGroupTreeItem firstAdGroupTree)
  {
    _firstAdGroupTree = firstAdGroupTree;
    AdGroups = new ObservableCollection<IHaveShareItem> {_firstAdGroupTree};
  }

  /// <summary>
  /// Sid and display text always come from the first group, whatever is added to AdGroups later.
  /// </summary>
  public override string Sid => _firstAdGroupTree?.Sid;
  public override string DisplayText => _firstAdGroupTree.DisplayText;

  public ObservableCollection<IHaveShareItem> AdGroups { get; private set; }

  /// <summary>
  /// Returns the same collection as AdGroups, so the base class groups exactly these items.
  /// </summary>
  public override ObservableCollection<IHaveShareItem> ShareTreeItems => AdGroups;
}
}
