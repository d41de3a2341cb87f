// Namespaces that files of the authorisation analysis import and in which no code of the build puts a type: the imports resolve.
namespace Bradefen.DBContext.Monitoring { }
namespace Bradefen.Picture { }
namespace DocuBoard.Infrastructure.Naming { }
namespace DocuBoard.WPF.ViewModels.Base { }
namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.PermissionWayTreeItem { }
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.ManagedDevice { }
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Tree.FileTree { }
