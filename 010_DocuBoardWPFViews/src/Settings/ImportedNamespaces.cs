// Namespaces that files of Settings import and in which no code puts a type.
namespace Bradefen.DataObjects.PasswordManager { }
namespace DocuBoard.BL.Impersonation { }
namespace DocuBoard.BL.Settings.Contracts.Entities { }
namespace DocuBoard.BL.Settings.Contracts.Services { }
namespace DocuBoard.BL.WebServices.Mail { }
namespace DocuBoard.Common.Manager { }
namespace DocuBoard.Contracts.Bradefen.TimeRecording { }
namespace DocuBoard.Contracts.BrimeVanApis.TeamViewer { }
namespace DocuBoard.Contracts.Mail { }
namespace DocuBoard.DAL.Model { }
namespace DocuBoard.DAL.Module.Shared.Entities { }
namespace DocuBoard.DataObjects.Entities.LocalInformation { }
namespace DocuBoard.WPF.Connectors { }
namespace DocuBoard.WPF.Controls.MassAssignment.Entities { }
namespace DocuBoard.WPF.Helper { }
namespace DocuBoard.WPF.NavigationHelper { }
namespace DocuBoard.WPF.Views.DataExplorer.Networks { }
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Products { }
namespace DocuBoard.WPF.Views.RiverAdmin.Shell { }
namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.Connectivity { }
namespace DocuBoard.WPF.Views.Settings.ZenvirixAgents.ExternalHelpdesk { }
// Namespaces of folders still left out of the build (README).
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP { }
