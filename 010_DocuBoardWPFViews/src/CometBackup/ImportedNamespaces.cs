// Namespaces that files of CometBackup/ import and in which no code puts a type.
namespace CometBackupApi.Models.Comet.WebhookContracts { }
namespace DocuBoard.Common.Helper.Comet { }
namespace DocuBoard.CommonUI.Views.Views { }
namespace DocuBoard.WPF.Views.CometBackup.Services { }
namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.MainRibbon { }
namespace DocuBoard.WPF.Views.CometBackup.Views.RMM.Dialogs { }
namespace DocuBoard.WPF.Views.Modals { }
namespace PasswordServerLibrary { }
