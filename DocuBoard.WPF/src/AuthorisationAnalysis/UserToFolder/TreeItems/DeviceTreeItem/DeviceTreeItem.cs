/*
 * Represents one device in a user-to-folder authorisation tree. On first expansion it loads the
 * device's folders and, for folders with their own permissions, their permission rows, then builds
 * share items on a worker thread. While it does this, a placeholder child shows progress or
 * errors. Each AD user, AD group and local group item then learns which shares on this device it
 * may access. FilterShares stores the selected user or group, which decides FilterResult and what
 * FilteredChildren returns. Initialize supplies the device and account lists that the loading and
 * tree building later read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.FolderInformation;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.Common;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.GroupTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.Load;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.ShareTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.UserTreeItem;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;
using Environment = System.Environment;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.DeviceTreeItem
{
    using PermissionWay = global::DocuBoard.WPF.Views.AuthorisationAnalysis.PermissionWay;
  public sealed class DeviceTreeItem : TreeItemViewModel
  {
    /// <summary>
    /// Placeholder child, created in the constructor and shown while loading. It is removed when
    /// calculation finishes but stays in place with the error text if loading fails.
    /// </summary>
    private readonly LoadingTreeItem _loadingChild;

    private List<AdGroupTreeItem> _adGroupTreeItems;

    private List<AdUserTreeItem> _adUserTreeItems;

    private AssetManagementDeviceWithOsDTO _device;

    private List<AssetManagementFolderInformationShortDTO> _folderInformations;

    private bool _folderInformationsCalculated;

    /// <summary>
    /// Keyed by folder I3D, with one FolderPermission per account SID. It is created on the first
    /// permission batch and shared by all later batches.
    /// </summary>
    private Dictionary<int, List<FolderPermission>> _folderPermissions;

    private List<LocalGroupTreeItem> _localGroupTreeItems;

    /// <summary>
    /// The user or group last passed to FilterShares. Null means no filter, which
    /// ValidatePassedFilterHasPermission treats as access.
    /// </summary>
    private IHaveCalculatedShareTreeItems _selectedUserGroupTreeItemToFilter;

    public DeviceTreeItem(IEventAggregator eventAggregator) : base(eventAggregator)
    {
      // Listening to its own property changes lets a change of IsExpanded start the loading.
      PropertyChanged += OnPropertyChanged;

      _loadingChild = new LoadingTreeItem(_eventAggregator);
      // Until share items are added, the placeholder is the only child.
      Children.Add(_loadingChild);
      Image = new BitmapImage(Resources.ResourceLinks.Windows);
    }

    public override string DisplayText => Device?.ShortName;
    public string Column1 => DisplayText;
    /// <summary>
    /// Reads Device directly, so Device must be set before binding.
    /// </summary>
    public string Column3 => Device.DeviceClass;
    /// <summary>
    /// Joins OS and architecture of the first reported OS with a space. With an empty list both
    /// parts are null and the result is a single space.
    /// </summary>
    public string Column2 => Device.ReportedOsList.FirstOrDefault()?.ReportedOS + " " + Device.ReportedOsList.FirstOrDefault()?.OSArchitecture;

    public AssetManagementDeviceWithOsDTO Device
    {
      get => _device;
      set
      {
        _device = value;
        NotifyOfPropertyChange(() => Device);
        // DisplayText is derived from Device, so its change is raised here too.
        NotifyOfPropertyChange(() => DisplayText);
      }
    }

    public ShareFilterResult FilterResult { get; private set; }

    /// <summary>
    /// Guards against starting a second load. It has no change notification.
    /// </summary>
    public bool IsFolderInformationsCalculating { get; private set; }

    public bool FolderInformationsCalculated
    {
      get => _folderInformationsCalculated;
      private set
      {
        _folderInformationsCalculated = value;
        NotifyOfPropertyChange();
        // FilteredChildren depends on this flag, so bound views refresh when calculation ends.
        NotifyOfPropertyChange(() => FilteredChildren);
      }
    }

    /// <summary>
    /// Only stores references. Nothing is loaded until the node is expanded.
    /// </summary>
    internal void Initialize(AssetManagementDeviceWithOsDTO device, List<AdUserTreeItem> adUserTreeItems, List<AdGroupTreeItem> adGroupTreeItems, List<LocalGroupTreeItem> localGroupTreeItems)
    {
      Device = device;
      _adUserTreeItems = adUserTreeItems;
      _adGroupTreeItems = adGroupTreeItems;
      _localGroupTreeItems = localGroupTreeItems;
    }

    private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
      // Starts the asynchronous load without awaiting it, since event handlers cannot await.
      if (propertyChangedEventArgs.PropertyName == nameof(IsExpanded)) ExpandedStateChanged().Forget();
    }

    private async Task ExpandedStateChanged()
    {
      // Loads once, only on expansion, and not while a load is already running. Collapsing does
      // nothing.
      if (!IsExpanded || FolderInformationsCalculated || IsFolderInformationsCalculating) return;
      // Set before the first await so that expanding again during the load returns at the guard
      // above.
      IsFolderInformationsCalculating = true;

      await LoadFolderInformations();
      // A service error stays on this item and ends the placeholder with its message; the device
      // is not queried again.
      if (IsError)
      {
        _loadingChild.ShowLoading = false;
        _loadingChild.SetDisplayText(IsErrorException.Message);
        return;
      }

      // Reports how many folders will be processed.
      _loadingChild.SetDisplayText(LocalizedStrings.DeviceTreeItem_ExpandedStateChanged_VerarbeiteRechteFür + _folderInformations.Count + LocalizedStrings.DeviceTreeItem_ExpandedStateChanged_Verzeichnisse);

      // Building the permission tree runs on the thread pool. The resulting items are added to
      // Children after the await returns.
      var shareTreeItems = await Task.Run(() => { return CreatePermissionTree(_folderInformations, _folderPermissions, _adUserTreeItems, _adGroupTreeItems, _localGroupTreeItems); });
      Children.AddRange(shareTreeItems);

      _loadingChild.SetDisplayText(LocalizedStrings.DeviceTreeItem_ExpandedStateChanged_ValidiereBenutzerrechte);
      // Passes true because FolderInformationsCalculated is still false here and would otherwise
      // yield IsCalculating.
      var filterResult = ValidatePassedFilterHasPermission(true);
      if (filterResult == ShareFilterResult.HasNoAccess)
      {
        _loadingChild.ShowLoading = false;
        _loadingChild.SetDisplayText(LocalizedStrings.DeviceTreeItem_ExpandedStateChanged_KeineBerechtigungenGefunden);
        // Keeps the no-permissions message visible for two seconds before the placeholder is
        // removed.
        await Task.Delay(2000);
      }

      Children.Remove(_loadingChild);
      // FilterResult is set before FolderInformationsCalculated because that setter raises the
      // FilteredChildren notification, which must see the final result.
      FilterResult = filterResult;
      FolderInformationsCalculated = true;
      IsFolderInformationsCalculating = false;
    }

    /// <summary>
    /// Records the selection even while loading. In that case it returns IsCalculating, and the
    /// stored selection is checked again when expansion finishes.
    /// </summary>
    public ShareFilterResult FilterShares(IHaveCalculatedShareTreeItems selectedUserGroupTreeItem)
    {
      _selectedUserGroupTreeItemToFilter = selectedUserGroupTreeItem;

      if (!FolderInformationsCalculated) return FilterResult = ShareFilterResult.IsCalculating;

      return FilterResult = ValidatePassedFilterHasPermission();
    }

    public IList FilteredChildren
    {
      get
      {
        // While calculating, only the placeholder is shown.
        if (FilterResult == ShareFilterResult.IsCalculating) return new List<TreeItemViewModel> {Children.FirstOrDefault(x => x is LoadingTreeItem)};

        // Shares the selected item can reach directly and shares reachable through parents are
        // looked up by this device.
        List<ShareTreeItem.ShareTreeItem> shareTreeItems = null;
        _selectedUserGroupTreeItemToFilter?.AllowedShareTreeItems.TryGetValue(this, out shareTreeItems);
        List<ShareTreeItem.ShareTreeItem> shareTreeItemsFromParents = null;
        _selectedUserGroupTreeItemToFilter?.AllowedShareTreeItemsFromParents.TryGetValue(this, out shareTreeItemsFromParents);

        // When both lists exist they are merged and de-duplicated. For example, {A, B} and {B, C}
        // give {A, B, C}.
        if (shareTreeItemsFromParents != null && shareTreeItems != null)
        {
          shareTreeItems.AddRange(shareTreeItemsFromParents);
          shareTreeItems = shareTreeItems.Distinct().ToList();
        }

        // If only one list exists it is returned as is. With no selection both are null.
        return shareTreeItems ?? shareTreeItemsFromParents;
      }
    }

    /// <summary>
    /// Only the directly allowed shares decide the result. A device key with an empty list, or no
    /// key at all, means HasNoAccess.
    /// </summary>
    private ShareFilterResult ValidatePassedFilterHasPermission(bool ignoreCalculating = false)
    {
      if (_selectedUserGroupTreeItemToFilter == null) return ShareFilterResult.HasAccess;

      if (!ignoreCalculating && !FolderInformationsCalculated) return ShareFilterResult.IsCalculating;

      if (_selectedUserGroupTreeItemToFilter.AllowedShareTreeItems.ContainsKey(this))
      {
        var shareTreeItems = _selectedUserGroupTreeItemToFilter.AllowedShareTreeItems[this];

        if (shareTreeItems.Count == 0) return ShareFilterResult.HasNoAccess;

        return ShareFilterResult.HasAccess;
      }

      return ShareFilterResult.HasNoAccess;
    }

    private async Task LoadFolderInformations()
    {
      // The folder service is resolved from the Caliburn IoC container on each load.
      var folderService = IoC.Get<IAssetManagementFolderService>();

      // Fetches all folders of this device by its I3D, off the UI thread.
      var folderInformationsResult = await Task.Run(() => { return folderService.GetFolderInformationShortListByFilter(new AssetManagementFolderInformationFilter {DeviceI3D = Device.I3D}); });
      if (folderInformationsResult.IsError)
      {
        // On error the method returns early and _folderInformations stays null; the caller stops on
        // IsError.
        IsError = true;
        IsErrorException = new Exception(string.Format(LocalizedStrings.DeviceTreeItem_LoadFolderInformations_EsIstFolgenderFehlerBeimLadenDerFreigabenAufgetreten01, Environment.NewLine, folderInformationsResult.Message));
        return;
      }

      // If Data is null, no permissions are requested and _folderPermissions is left unchanged.
      _folderInformations = folderInformationsResult.Data;

      if (_folderInformations != null)
        foreach (var folderI3Ds in _folderInformations.Where(x => x.PermissionsNotEqualToParent).Select(x => x.I3D).Batch(2000))
        {
          var folderPermissionResultTmp = await Task.Run(() => { return folderService.GetAssetManagementFolderPermissionByFilter(new AssetManagementFolderPermissionFilter {FolderI3Ds = folderI3Ds}); });

          if (folderPermissionResultTmp.IsError)
          {
            IsError = true;
            IsErrorException = new Exception(string.Format(LocalizedStrings.DeviceTreeItem_LoadFolderInformations_EsIstFolgenderFehlerBeimLadenDerBerechtigungenAufgetreten01, Environment.NewLine, folderPermissionResultTmp.Message));
            return;
          }

          // The dictionary is reused across batches, so every folder id may occur in only one
          // batch.
          _folderPermissions = _folderPermissions ?? new Dictionary<int, List<FolderPermission>>();

          // Sortiere permissions nach Folder
          var folderI3DTmp = folderPermissionResultTmp.Data.Result[0].FolderI3D;
          // Rows of one folder are expected to be contiguous. A run is collected until FolderI3D
          // changes and is then stored under the previous id. For folder ids 5, 5, 7, key 5 gets
          // the first two rows and the run restarts with the row for 7. A folder id that
          // reappeared later would hit Add with an existing key and throw.
          var folderPermissionsTmp = new List<AssetManagementFolderPermissionDTO>();
          for (var i = 0; i < folderPermissionResultTmp.Data.Result.Count; i++)
          {
            var folderPermission = folderPermissionResultTmp.Data.Result[i];

            if (folderPermission.FolderI3D == folderI3DTmp)
              folderPermissionsTmp.Add(folderPermission);
            else
            {
              // Ein Ordner ist verarbeitet, also diesen sichern und neuen Ordner verarbeiten
              var permissions = new List<FolderPermission>();
              // Rows are grouped by AccountSid, so each account gets one FolderPermission per
              // folder.
              foreach (var accountSid in folderPermissionsTmp.GroupBy(x => x.AccountSid)) permissions.Add(new FolderPermission(accountSid.ToList()));

              _folderPermissions.Add(folderI3DTmp, permissions);

              folderPermissionsTmp.Clear();
              folderPermissionsTmp.Add(folderPermission);
              folderI3DTmp = folderPermission.FolderI3D;
            }
          }

          // Stores the last run, which the loop never flushes because no later row changes the id.
          if (folderPermissionsTmp.Count > 0)
          {
            var lastPermissions = new List<FolderPermission>();
            foreach (var accountSid in folderPermissionsTmp.GroupBy(x => x.AccountSid)) lastPermissions.Add(new FolderPermission(accountSid.ToList()));

            _folderPermissions.Add(folderI3DTmp, lastPermissions);
          }
        }
    }

    /// <summary>
    /// For each folder, uses its own permissions or those of ParentI3DWithPermissions, and skips
    /// folders with neither. It creates a share item and attaches the users and groups that each
    /// permission reaches. It also collects, per user and per group, the shares reached on this
    /// device and registers them with AddAllowedShareTreeItems. Accounts that match no known group
    /// or user are ignored.
    /// </summary>
    private List<ShareTreeItem.ShareTreeItem> CreatePermissionTree(List<AssetManagementFolderInformationShortDTO> folderInformationsWithPermissions, Dictionary<int, List<FolderPermission>> folderPermissions, List<AdUserTreeItem> adUserTreeItems,
      List<AdGroupTreeItem> adGroupTreeItems, List<LocalGroupTreeItem> localGroupTreeItems)
    {
      var shareTreeItems = new List<ShareTreeItem.ShareTreeItem>();
      var permittedAdTreeItems = new Dictionary<AdUserTreeItem, List<ShareTreeItem.ShareTreeItem>>();
      var permittedGroupTreeItems = new Dictionary<GroupTreeItem.GroupTreeItem, List<ShareTreeItem.ShareTreeItem>>();

      foreach (var folderInformation in folderInformationsWithPermissions)
      {
        // In aktuellem Ordner sind Berechtigungen, aktuellen Ordner verwenden
        List<FolderPermission> currentFolderPermissions = new List<FolderPermission>();
        if (folderInformation.PermissionsNotEqualToParent)
          folderPermissions.TryGetValue(folderInformation.I3D, out currentFolderPermissions);

        // aktueller Ordner hat keine Berechtigungen, daher von Parent verwenden
        else
        {
          // A folder that inherits but has no parent with permissions gets no share item.
          if (folderInformation.ParentI3DWithPermissions == null) continue;
          folderPermissions.TryGetValue((int) folderInformation.ParentI3DWithPermissions, out currentFolderPermissions);
        }

        // TryGetValue sets the out value to null for a missing key, so null is replaced by an
        // empty list here.
        currentFolderPermissions = currentFolderPermissions ?? new List<FolderPermission>();

        // Folders without any permission entries produce no share item.
        if (currentFolderPermissions.Count == 0) continue;

        var shareTreeItem = new ShareTreeItem.ShareTreeItem(_eventAggregator);
        shareTreeItems.Add(shareTreeItem);
        shareTreeItem.Initialize(folderInformation, currentFolderPermissions);

        foreach (var permission in shareTreeItem.Permissions)
          if (permission.AccountSid == Constants.AuthorisationAnalysisConstants.EachUsers)
          {
            var eachUserTreeItem = new EachUserTreeItem(_eventAggregator);
            eachUserTreeItem.Initialize(permission, shareTreeItem);

            var adPermittedUsers = adUserTreeItems.ToDictionary(x => x, t => new List<PermissionWay>());
            foreach (var permittedUser in adPermittedUsers)
            {
              var permissionWay = new PermissionWay();
              permissionWay.PermissonWayTreeItems.Add(permittedUser.Key);
              permissionWay.PermissonWayTreeItems.Add(eachUserTreeItem);
              permittedUser.Value.Add(permissionWay);

              // permittedAdTreeItems collects entries across all folders, so one user accumulates
              // every share it reaches.
              var wasAdded = permittedAdTreeItems.TryGetValue(permittedUser.Key, out var treeItems);

              if (!wasAdded)
              {
                treeItems = new List<ShareTreeItem.ShareTreeItem> {shareTreeItem};
                permittedAdTreeItems.Add(permittedUser.Key, treeItems);
              }
              else
                treeItems.Add(shareTreeItem);
            }

            shareTreeItem.AddUser(adPermittedUsers);

            var adPermittedGroups = adGroupTreeItems.Cast<GroupTreeItem.GroupTreeItem>().ToDictionary(x => x, t => new List<PermissionWay>());
            foreach (var permittedGroup in adPermittedGroups)
            {
              var permissionWay = new PermissionWay();
              permissionWay.PermissonWayTreeItems.Add(permittedGroup.Key);
              permissionWay.PermissonWayTreeItems.Add(eachUserTreeItem);
              permittedGroup.Value.Add(permissionWay);

              var wasAdded = permittedGroupTreeItems.TryGetValue(permittedGroup.Key, out var treeItems);

              if (!wasAdded)
              {
                treeItems = new List<ShareTreeItem.ShareTreeItem> {shareTreeItem};
                permittedGroupTreeItems.Add(permittedGroup.Key, treeItems);
              }
              else
                treeItems.Add(shareTreeItem);
            }

            shareTreeItem.AddGroups(adPermittedGroups);
          }
          else
          {
            // A permission without a domain SID is treated as a local account.
            var isLocalGroup = string.IsNullOrWhiteSpace(permission.AccountDomainSid);
            GroupTreeItem.GroupTreeItem group = null;

            if (isLocalGroup)
              group = localGroupTreeItems.Find(x => x.LocalGroup.Sid == permission.AccountSid && x.LocalGroup.DeviceI3D == folderInformation.DeviceI3D);
            else
              group = adGroupTreeItems.Find(x => x.Sid == permission.AccountSid);

            if (group == null)
            {
              // An unresolved local SID is dropped. An unresolved domain SID is then tried as an
              // AD user.
              if (!isLocalGroup)
              {
                // Benutzer gefunden und Berechtigung anhängen
                var user = adUserTreeItems.Find(x => x.Sid == permission.AccountSid);
                if (user != null)
                {
                  var permissionWay = new PermissionWay();
                  permissionWay.PermissonWayTreeItems.Add(user);

                  var permittedUsers = new Dictionary<AdUserTreeItem, List<PermissionWay>> {{user, new List<PermissionWay> {permissionWay}}};
                  shareTreeItem.AddUser(permittedUsers);

                  var wasAdded = permittedAdTreeItems.TryGetValue(user, out var treeItems);

                  if (!wasAdded)
                  {
                    treeItems = new List<ShareTreeItem.ShareTreeItem> {shareTreeItem};
                    permittedAdTreeItems.Add(user, treeItems);
                  }
                  else
                    treeItems.Add(shareTreeItem);
                }
              }
            }
            else
            {
              // Gruppe gefunden und Berechtigung anhängen
              var allUserPermissionWays = group.GetAllUserPermissionWays();
              shareTreeItem.AddUser(allUserPermissionWays);

              var allGroupPermissionWays = group.GetAllGroupPermissionWays();
              shareTreeItem.AddGroups(allGroupPermissionWays);

              var wasAdded = permittedGroupTreeItems.TryGetValue(group, out var treeItems);

              if (!wasAdded)
              {
                treeItems = new List<ShareTreeItem.ShareTreeItem> {shareTreeItem};
                permittedGroupTreeItems.Add(group, treeItems);
              }
              else
                treeItems.Add(shareTreeItem);
            }
          }
      }

      // A user can reach the same share through several permissions, so the list is de-duplicated.
      // It is then stored on the user item under this device.
      for (var i = 0; i < permittedAdTreeItems.Count; i++)
      {
        var user = permittedAdTreeItems.ElementAt(i);
        permittedAdTreeItems[user.Key] = user.Value.Distinct().ToList();
        user.Key.AddAllowedShareTreeItems(this, permittedAdTreeItems[user.Key]);
      }

      // Same de-duplication and registration for groups, including local groups.
      for (var i = 0; i < permittedGroupTreeItems.Count; i++)
      {
        var group = permittedGroupTreeItems.ElementAt(i);
        permittedGroupTreeItems[group.Key] = group.Value.Distinct().ToList();
        group.Key.AddAllowedShareTreeItems(this, permittedGroupTreeItems[group.Key]);
      }

      return shareTreeItems;
    }
  }
}
