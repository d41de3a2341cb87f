/*
 * Steps through a list of permission ways that lead to a share and works out which of the share's
 * permissions apply. Setting PermissionWays resets the index to 0 and builds the displayed chain
 * for the first way. It then matches the share's permissions to the Sid at the end of each way and
 * derives one effective right from them. The next and previous commands move the index, and the
 * index setter rebuilds the chain. ShareTreeItem has to be assigned before PermissionWays, since
 * both steps read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Windows.Input;
using DevExpress.Mvvm;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.Arrow;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.ShareTreeItem;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.PermissionWay
{
using PermissionWay = global::DocuBoard.WPF.Views.AuthorisationAnalysis.PermissionWay;

public class PermissionWayViewModel : Screen
{
  /// <summary>
  /// A plain property that raises no change notification.
  /// </summary>
  public ShareTreeItem ShareTreeItem { get; set; }

  private List<PermissionWay> _permissionWays;
  public List<PermissionWay> PermissionWays
  {
    get => _permissionWays;
    set
    {
      _permissionWays = value;
      NotifyOfPropertyChange(() => PermissionWays);
      // With a null or empty list, the chain is cleared, but FilteredFolderPermissions and
      // EffectivFolderPermission are not recomputed.
      CurrentPermissionWayIndex = 0;
      CurrentPermissionWay = null;
      if (PermissionWays?.Count > 0)
      {
        SetCurrentPermissionWay(PermissionWays[CurrentPermissionWayIndex]);
        FilterFolderPermissions();
      }
    }
  }

  private void FilterFolderPermissions()
  {
    var togglePermissionWays = new List<UserFolderPermissionAndWay>();

    // Takes the Sid of the last item of each way. Ways that end in an item without a Sid
    // contribute nothing, and the list may hold duplicates.
    var permissionAccountSids =
        PermissionWays.Select(x => x.PermissonWayTreeItems.Last()).OfType<IHaveSid>().Select(x => x.Sid).ToList();

    var permissionsAssocSid = ShareTreeItem.Permissions.Where(x => permissionAccountSids.Contains(x.AccountSid)).ToList();
    foreach (var folderPermission in permissionsAssocSid)
    {
      // Example: ways A and C end at group G1 and way B ends at G2. The permission for G1 gets [A,
      // C], and the full list lets them be numbered 1 and 3.
      var permissionWays = PermissionWays.ToList().Where(x => x.PermissonWayTreeItems.Last() is IHaveSid).Where(x => folderPermission.AccountSid == ((IHaveSid)x.PermissonWayTreeItems.Last()).Sid).ToList();
      togglePermissionWays.Add(new UserFolderPermissionAndWay(permissionWays, PermissionWays, folderPermission));
    }

    FilteredFolderPermissions = togglePermissionWays;
    CalulateEffectivRight(permissionsAssocSid);
  }

  private void CalulateEffectivRight(List<FolderPermission> folderPermissions)
  {
    // Flattens the allow and deny rights of all matched permissions into one list.
    var folderPermissionRights = folderPermissions.SelectMany(x => x.FolderPermissionRights).ToList();

    var allDenyRights = folderPermissionRights.Where(x => x.Permission == AccessControlType.Deny).ToList();

    var allowRights = folderPermissionRights.Where(x => x.Permission == AccessControlType.Allow);

    // Every deny bit is cleared from each allow right. Example: allow Modify with deny Delete
    // leaves Modify & ~Delete.
    var allowRightsWithoutDeny = allowRights.Select(x => RemoveRights(x, allDenyRights)).ToList();

    // When no allow entry matches, for example when only deny entries exist or none match the
    // path Sids, there is no effective right.
    if (allowRightsWithoutDeny.Count == 0)
    {
      EffectivFolderPermission = new List<FolderPermissionRight>();
      return;
    }

    // ORs all the stripped allow rights together. Example: Read and Write give one entry with Read
    // | Write, so the result list holds at most one entry.
    var effectiveFolderPermission = AddRights(allowRightsWithoutDeny.First(), allowRightsWithoutDeny);

    EffectivFolderPermission = new List<FolderPermissionRight> {effectiveFolderPermission};
  }

  private FolderPermissionRight AddRights(FolderPermissionRight right, List<FolderPermissionRight> toAdd)
  {
    FolderPermissionRight toReturn = right;
    foreach (var add in toAdd)
    {
      var newPermissionType = toReturn.PermissionType | add.PermissionType;
      // Each step builds a new right that keeps the access type of the starting right. Including
      // the starting right again in toAdd changes nothing, because OR is idempotent.
      toReturn = new FolderPermissionRight(newPermissionType, right.Permission);
    }

    return toReturn;
  }

  private FolderPermissionRight RemoveRights(FolderPermissionRight right, List<FolderPermissionRight> toRemove)
  {
    FolderPermissionRight toReturn = right;
    foreach (var remove in toRemove)
    {
      // Clears the bits of each remove entry, keeping the access type of the input right.
      var newPermissionType = toReturn.PermissionType & ~remove.PermissionType;
      toReturn = new FolderPermissionRight(newPermissionType, right.Permission);
    }

    return toReturn;
  }

  private List<TreeItemViewModel> _currentPermissionWay;
  public List<TreeItemViewModel> CurrentPermissionWay
  {
    get => _currentPermissionWay;
    set
    {
      _currentPermissionWay = value;
      NotifyOfPropertyChange(() => CurrentPermissionWay);
    }
  }

  /// <summary>
  /// Holds no bounds of its own. Callers and the commands keep it within 0 to Count - 1.
  /// </summary>
  private int _currentPermissionWayIndex;
  private readonly IEventAggregator _eventAggregator;
  private List<UserFolderPermissionAndWay> _filteredFolderPermissions;

  public int CurrentPermissionWayIndex
  {
    get => _currentPermissionWayIndex;
    set
    {
      _currentPermissionWayIndex = value;
      if (PermissionWays?.Count > 0)
      {
        // Changing the index rebuilds the displayed chain right away. An index outside the list
        // throws here.
        SetCurrentPermissionWay(PermissionWays[CurrentPermissionWayIndex]);
      }

      NotifyOfPropertyChange(() => CurrentPermissionWayIndex);
    }
  }

  private List<FolderPermissionRight> _effectivFolderPermission;

  public List<FolderPermissionRight> EffectivFolderPermission
  {
    get => _effectivFolderPermission;
    set
    {
      _effectivFolderPermission = value;
      NotifyOfPropertyChange(() => EffectivFolderPermission);
    }
  }

  public List<UserFolderPermissionAndWay> FilteredFolderPermissions
  {
    get => _filteredFolderPermissions;
    private set
    {
      _filteredFolderPermissions = value;
      NotifyOfPropertyChange(() => FilteredFolderPermissions);
    }
  }

  private void SetCurrentPermissionWay(PermissionWay way)
  {
    // Copies the items so that inserting arrows does not alter the way's own list, then appends
    // the share as the last step.
    var toReturn = way.PermissonWayTreeItems.ToList();
    toReturn.Add(ShareTreeItem);

    if (toReturn.Count > 1)
    {
      // Each insert grows the list, so stepping by 2 puts an arrow between every pair. Example:
      // [U, G, S] becomes [U, →, G, S] and then [U, →, G, →, S], and the loop stops at i = 5.
      for (int i = 1; i < toReturn.Count; i += 2)
      {
        var arrow = new ArrowRightTreeItem(_eventAggregator);
        toReturn.Insert(i, arrow);
      }
    }

    CurrentPermissionWay = toReturn;
  }

  public PermissionWayViewModel()
  {
    // The event aggregator comes from Caliburn.Micro's IoC container, so the container must be set
    // up before this view model is created.
    _eventAggregator = IoC.Get<IEventAggregator>();
    InitializeCommands();
  }

  private void InitializeCommands()
  {
    // Each command gets a can-execute function that reports whether the index can move in that
    // direction.
    NextPermissionWayCommand = new DelegateCommand(NextPermissionWay, CanNextPermissionWay);
    PreviousPermissionWayCommand = new DelegateCommand(PreviousPermissionWay, CanPreviousPermissionWay);
  }

  bool CanPreviousPermissionWay()
  {
    if (CurrentPermissionWayIndex > 0)
    {
      return true;
    }

    return false;
  }

  void PreviousPermissionWay()
  {
    // Checks again, because Execute can be called without CanExecute being queried first.
    if (!CanPreviousPermissionWay())
    {
      return;
    }

    CurrentPermissionWayIndex--;
  }

  bool CanNextPermissionWay()
  {
    // Example: with 3 ways, Next is allowed at index 0 and 1 but not at 2. A null list gives a
    // limit of -1, so Next is never allowed.
    if (CurrentPermissionWayIndex < (PermissionWays?.Count ?? 0) - 1)
    {
      return true;
    }

    return false;
  }

  void NextPermissionWay()
  {
    if (!CanNextPermissionWay())
    {
      return;
    }

    CurrentPermissionWayIndex++;
  }

  public ICommand NextPermissionWayCommand { get; private set; }
  public ICommand PreviousPermissionWayCommand { get; private set; }
}
}
