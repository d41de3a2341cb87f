// Namespaces of 005 that files of the wizard, deployment and Windows-update folders import and in which no code puts a type.
namespace DocuBoard.BL.Annotations { }
namespace DocuBoard.BL.DBModel { }
namespace DocuBoard.BL.DeviceTypes { }
namespace DocuBoard.BL.ExceptionHandling { }
namespace DocuBoard.BL.Helpers { }
namespace DocuBoard.BL.Implementation.Bradefen.RMMMonitoring.ServiceMode { }
namespace DocuBoard.BL.Implementation.Helper { }
namespace DocuBoard.BL.Services.Bradefen { }
namespace DocuBoard.BL.VariableWizard.ActionSelection { }
namespace DocuBoard.BL.VariableWizard.Actions.Inventory.NetworkDiscovery { }
namespace DocuBoard.BL.VariableWizard.Helper { }
namespace DocuBoard.BL.VariableWizard.WizardData.Deployment.Package { }
namespace DocuBoard.BL.VariableWizard.WizardData.Deployment.WithDomain { }
namespace DocuBoard.BL.VariableWizard.WizardData.Selection { }
namespace Bradefen.Controls.Wpf.Dialog { }
