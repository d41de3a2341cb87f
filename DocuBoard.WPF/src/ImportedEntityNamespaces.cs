// Files of this part import these TaldaLia.Bradefen namespaces, and no assembly puts a type
// there; declaring them lets those imports resolve.
namespace TaldaLia.Bradefen.AsyncAbstraction
{
}

namespace TaldaLia.Bradefen.Base
{
}

namespace TaldaLia.Bradefen.Common
{
}

namespace TaldaLia.Bradefen.Common.Helpers
{
}

namespace TaldaLia.Bradefen.Common.Util.Converter
{
}

namespace TaldaLia.Bradefen.Database.DataObjects
{
}

namespace TaldaLia.Bradefen.Mvvm.Extensions
{
}

namespace TaldaLia.Bradefen.Platform.WCF.ActivityFeed
{
}

namespace TaldaLia.Bradefen.RibbonModel.Extensions
{
}

namespace TaldaLia.Bradefen.Util.Core
{
}

namespace TaldaLia.Bradefen.Web.Windows.Filters.Monitoring
{
}

namespace TaldaLia.Bradefen.WebServices.Client
{
}

namespace TaldaLia.Bradefen.WebServices.Core.Caching
{
}

namespace TaldaLia.Bradefen.WebServices.Core.Contracts.Entities
{
}

namespace TaldaLia.Bradefen.WebServices.Core.Resources
{
}

namespace TaldaLia.Bradefen.WebServices.Core.Session
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Base
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.BaseClasses
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.BrimeVanApis.TeamViewer
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.CSS
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.ChecklistArea
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Customer
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Commands.Monitoring
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.DeviceBackupTaskDefinition
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.General
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Hypervisor
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.License
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MachineConfiguration
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SessionOverview
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.ElementRelatedDTOs
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Enums.SystemCareCenter
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Eventlog
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Filterable
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Help
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Host
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Common
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.LAN
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Licenses
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Models
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Scanner
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery.DTOs
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery.DeviceInterface
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.RMM
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.AccessLock
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Agent
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Checklist
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Checks.Backup
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.TimeDepending
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.RMMSetting
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.RMMSupRemo.Sessions
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Required
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Offers
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.System
{
}

namespace TaldaLia.Bradefen.WebServices.EntitiesExt.DocuBoard
{
}

namespace TaldaLia.Bradefen.WebServices.Extensions
{
}

namespace TaldaLia.Bradefen.WebServices.Monitoring.Inventory
{
}

namespace TaldaLia.Bradefen.WebServices.WebServiceAccess.Base
{
}

// Namespaces that files of this part import and no part declares.
namespace DocuBoard.Api
{
}

namespace DocuBoard.Api.Asset.Services
{
}

namespace DocuBoard.Contracts.Connector
{
}

namespace DocuBoard.Contracts.Services
{
}

namespace DocuBoard.Contracts.UI
{
}

namespace DocuBoard.DAL.Databases
{
}

namespace DocuBoard.DAL.Entities
{
}

namespace DocuBoard.DataObjects.Entities.CometBackup
{
}

namespace DocuBoard.DataObjects.Enums.Misc
{
}

namespace DocuBoard.Resources
{
}

namespace DocuBoard.ViewModels
{
}

namespace DocuBoard.WPF.Endpoints
{
}

namespace DocuBoard.WPF.Implementations.N13Documentation
{
}

namespace DocuBoard.WPF.Implementations.RavenDb.Registration
{
}

namespace DocuBoard.WPF.Implementations.RavenDb.Services
{
}

namespace DocuBoard.WPF.Implementations.RavenDb.Services.Backup
{
}

namespace DocuBoard.WPF.Implementations.Refactoring.ServerConnection
{
}

namespace DocuBoard.WPF.Implementations.Session
{
}

namespace DocuBoard.WPF.Implementations.Worker
{
}

namespace DocuBoard.Common.LocalizationHelper
{
}

namespace DocuBoard.WPF.Styles.AppTheme
{
}

namespace DocuBoard.WPF.Styles.Themes
{
}

namespace DocuBoard.WPF.ViewModels
{
}

namespace DocuBoard.WPF.ViewModels.Main
{
}

namespace DocuBoard.WPF.Views.BT.Archive
{
}

namespace DocuBoard.WPF.Views.Client
{
}

namespace DocuBoard.WPF.Views.Main
{
}

namespace DocuBoard.WPF.Windows
{
}

namespace DocuBoard.WPF.Worker
{
}

namespace WCF4Expression
{
}
