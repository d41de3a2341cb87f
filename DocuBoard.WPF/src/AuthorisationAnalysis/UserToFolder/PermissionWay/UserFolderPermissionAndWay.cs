/*
 * Pairs one folder permission with the permission ways that end at its account. It also builds a
 * multi-line text that names each of those ways by its 1-based position in the full list of ways.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.PermissionWay
{
using PermissionWay = global::DocuBoard.WPF.Views.AuthorisationAnalysis.PermissionWay;

public class UserFolderPermissionAndWay : PropertyChangedBase
{
  private List<PermissionWay> _permissionWays;
  /// <summary>
  /// Example: ways at positions 0 and 2 of the index list give "Möglichkeit 1" and "Möglichkeit 3"
  /// on separate lines. A way missing from the index list gets IndexOf -1 and is labelled 0.
  /// </summary>
  public string PermissionWaysString => string.Join(Environment.NewLine, PermissionWays.Select(x => "Möglichkeit " + (_permissionWaysIndexList.IndexOf(x) + 1).ToString()));

  public FolderPermission FolderPermission { get; private set; }

  public List<PermissionWay> PermissionWays
  {
    get => _permissionWays;
    private set
    {
      _permissionWays = value;
      NotifyOfPropertyChange(() => PermissionWays);
      // The string is derived from PermissionWays, so it needs its own notification.
      NotifyOfPropertyChange(() => PermissionWaysString);
    }
  }

  private readonly List<PermissionWay> _permissionWaysIndexList;
  public UserFolderPermissionAndWay(List<PermissionWay> permissionWays, List<PermissionWay> permissionWaysIndexList, FolderPermission folderPermission)
  {
    // The index list must be assigned before PermissionWays, because that setter raises the
    // notification for the string that reads it.
    _permissionWaysIndexList = permissionWaysIndexList;
    PermissionWays = permissionWays;
    FolderPermission = folderPermission;
  }
}
}
