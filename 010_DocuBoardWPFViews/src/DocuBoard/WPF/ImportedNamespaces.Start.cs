// Namespaces that files of 010 import and in which no code puts a type: the imports resolve.
namespace Bradefen.Contracts.Administration.EmployeeManagement { }
namespace DocuBoard.BL.Impersonation { }
namespace DocuBoard.BL.Reporting { }
namespace DocuBoard.BL.Services { }
namespace DocuBoard.DataObjects.Entities.Enums { }
namespace DocuBoard.WPF.Core.Extensions { }
namespace DocuBoard.DataObjects.Messages.TreeSelection { }
namespace DocuBoard.WPF.Views.Document.Category { }
namespace DocuBoard.WPF.Views.Document.Documents { }
namespace DocuBoard.WPF.Views.NavigationView.Customer { }
namespace DocuBoard.WPF.Views.NavigationView.Document { }
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AssetManagement.Device { }
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.District { }
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Document { }
namespace DocuBoard.WPF.Views.DataExplorer.DocumentView.Viewer { }
namespace Bradefen.ContractInterfaces.Database.WebServices { }
namespace DocuBoard.WPF.AppBase { }
