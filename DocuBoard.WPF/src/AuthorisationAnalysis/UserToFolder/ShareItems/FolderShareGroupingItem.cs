/*
 * Declares FolderShareGroupingItem, a class without a base type beyond object and without any
 * fields, properties or methods.
 */
using System.Security.AccessControl;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.PermissionWay;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.ShareTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.UserTreeItem;
using Caliburn.Micro;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.GroupTreeItem;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.ShareItems
{
public class FolderShareGroupingItem
{
}
}
