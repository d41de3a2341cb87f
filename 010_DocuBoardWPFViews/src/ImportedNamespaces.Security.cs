// Namespaces that files of the security folders import and in which no code puts a type.
namespace DocuBoard.Common.BL.TenantCaller { }
namespace DocuBoard.Common.Classes { }
namespace DocuBoard.Contracts.DocuBoard.AntiVirus { }
namespace DocuBoard.DAL.Models.Backup { }
namespace DocuBoard.WPF.ApplicationStartup { }
namespace DocuBoard.WPF.Controls.Ribbon.Navigation.SearchPageViewModel { }
namespace DocuBoard.WPF.Controls.Ribbon.States.HostCenter { }
namespace DocuBoard.WPF.EventMessages { }
namespace DocuBoard.WPF.MessageParams { }
namespace DocuBoard.WPF.Operations { }
namespace DocuBoard.WPF.Util.MVVM { }
namespace DocuBoard.WPF.Utilities.Constants { }
namespace DocuBoard.WPF.Utilities.Extensions { }
namespace DocuBoard.WPF.Utils { }
namespace DocuBoard.WPF.Views.GZC.Backup { }
namespace DocuBoard.WPF.Windows.Settings { }
