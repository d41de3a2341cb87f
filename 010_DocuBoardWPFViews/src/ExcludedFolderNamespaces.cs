// Namespaces that files of the build import and that no file of the code declares.
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Viewers.ONB { }
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Inventory.Common { }
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Views.Resources { }
