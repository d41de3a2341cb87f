namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Computers.Windows;

/// <summary>
/// Operating system family of the devices under a monitoring root node.
/// </summary>
public enum MonRootTreeItemKind
{
    Windows,
    Mac,
    Linux
}
