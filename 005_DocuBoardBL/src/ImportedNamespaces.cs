// Namespaces that files of this part import but whose types none of them uses yet, and in which no
// code puts a type; these declarations let those imports resolve. (DocuBoard.Bradefen.*, DocuBoard.BL.Common
// and a global BradefenWebService are not declared: they would hide the Bradefen.*, Common.* and
// BradefenWebService names that code beside them qualifies.)
namespace Bitdefender.Net.Contracts.DTOs.Organization
{
}

namespace Bradefen.BL.Shared
{
}

namespace Bradefen.Client.Contracts
{
}

namespace Bradefen.Client.Contracts.ExternalHelpdesk
{
}

namespace Bradefen.Clients.Common.Enums
{
}

namespace Bradefen.Content.DataObjects
{
}

namespace Bradefen.DbModel
{
}

namespace Bradefen.DbModel.Monitoring.ActiveDirectory
{
}

namespace Bradefen.DocuBoard.Inventory
{
}

namespace Bradefen.Error.Helper
{
}

namespace Bradefen.Extensions
{
}

namespace Bradefen.FE.Monitor.AssetManagement
{
}

namespace Bradefen.Hm
{
}

namespace Bradefen.Host.Messages.Monitoring.Management.AssetManagement.Request
{
}

namespace Bradefen.Message
{
}

namespace Bradefen.Message.EndPoint
{
}

namespace Bradefen.Messages
{
}

namespace Bradefen.Messages.Request.NMap
{
}

namespace Bradefen.RMM.WebAPI.Core.Enums
{
}

namespace Bradefen.Services.Administration.FileManagement
{
}

namespace Bradefen.Services.DocuBoard
{
}

namespace Bradefen.Services.GarteRex
{
}

namespace Bradefen.Services.Monitoring
{
}

namespace Bradefen.Services.Wrapper
{
}

namespace Bradefen.Settings.Core
{
}

namespace BradefenCore.Basic
{
}

namespace BradefenWpf.Core.Classes.Util
{
}

namespace DhcpServerApi.DataObjects
{
}

namespace DocuBoard.BL.ActiveDirectory.LdapStrategies
{
}

namespace DocuBoard.BL.Bradefen.ItPlanner.ApiRest
{
}

namespace DocuBoard.BL.Bradefen.ServiceReferences
{
}

namespace DocuBoard.BL.Core.Services.Security.Antivirus
{
}

namespace DocuBoard.BL.Core.Services.Security.Availability
{
}

namespace DocuBoard.BL.Core.Services.Security.Availability.Hard
{
}

namespace DocuBoard.BL.Documentation.Helper
{
}

namespace DocuBoard.BL.DocumentationWorkers.Bradefen
{
}

namespace DocuBoard.BL.DomainWhois.Enums
{
}

namespace DocuBoard.BL.Interfaces
{
}

namespace DocuBoard.BL.Listing
{
}

namespace DocuBoard.BL.Service
{
}

namespace DocuBoard.BL.Services.Interfaces
{
}

namespace DocuBoard.BL.Snmp
{
}

namespace DocuBoard.BL.SysConfig
{
}

namespace DocuBoard.BL.Traits
{
}

namespace DocuBoard.BL.Util
{
}

namespace DocuBoard.BL.WebServices.Bradefen
{
}

namespace DocuBoard.BL.WindowsServices_Services
{
}

namespace DocuBoard.BL.decorators
{
}

namespace DocuBoard.Common.Applications
{
}

namespace DocuBoard.Common.Caching
{
}

namespace DocuBoard.Common.Config
{
}

namespace DocuBoard.Common.Configuration
{
}

namespace DocuBoard.Common.Crypto
{
}

namespace DocuBoard.Common.DI
{
}

namespace DocuBoard.Common.Dashboard.Helpers
{
}

namespace DocuBoard.Common.DataObjects
{
}

namespace DocuBoard.Common.Enum.Monitoring.AssetManagement
{
}

namespace DocuBoard.Common.Enumerations
{
}

namespace DocuBoard.Common.Exceptions
{
}

namespace DocuBoard.Common.Extensions.Filter
{
}

namespace DocuBoard.Common.Extensions.Logger
{
}

namespace DocuBoard.Common.Helper.BradefenWebServices.Dalrotia
{
}

namespace DocuBoard.Common.Models
{
}

namespace DocuBoard.Common.Rest
{
}

namespace DocuBoard.Common.Schnittstellen.RESTful
{
}

namespace DocuBoard.Common.Tools
{
}

namespace DocuBoard.Common.UserManagement
{
}

namespace DocuBoard.Common.Util
{
}

namespace DocuBoard.Common.Utility.Extensions
{
}

namespace DocuBoard.Common.Utils
{
}

namespace DocuBoard.Common.util
{
}

namespace DocuBoard.ComponentRegistration
{
}

namespace DocuBoard.Contracts.ActiveDirectory.EventArguments
{
}

namespace DocuBoard.Contracts.ActiveDirectory.Helper
{
}

namespace DocuBoard.Contracts.BL
{
}

namespace DocuBoard.Contracts.BLL.DHCP
{
}

namespace DocuBoard.Contracts.BLL.Registry
{
}

namespace DocuBoard.Contracts.Bradefen.Exceptions
{
}

namespace DocuBoard.Contracts.Bradefen.Inventory.DataObjects.RMMMonitoring
{
}

namespace DocuBoard.Contracts.Bradefen.Inventory.Querys
{
}

namespace DocuBoard.Contracts.Caches
{
}

namespace DocuBoard.Contracts.Communication.Enums
{
}

namespace DocuBoard.Contracts.Configuration
{
}

namespace DocuBoard.Contracts.Custom
{
}

namespace DocuBoard.Contracts.DataManager
{
}

namespace DocuBoard.Contracts.Mail
{
}

namespace DocuBoard.Contracts.Model
{
}

namespace DocuBoard.Contracts.Monitoring
{
}

namespace DocuBoard.Contracts.Plugins
{
}

namespace DocuBoard.Contracts.Plugins.EventArgs
{
}

namespace DocuBoard.Contracts.Security.Antivirus
{
}

namespace DocuBoard.Contracts.Security.Availability.Hard
{
}

namespace DocuBoard.DAL.Bradefen
{
}

namespace DocuBoard.DAL.Bradefen.Inventory.RMMMonitoring
{
}

namespace DocuBoard.DAL.Bradefen.Misc
{
}

namespace DocuBoard.DAL.Bradefen.Monitoring.Bundle
{
}

namespace DocuBoard.DAL.Common.Cache
{
}

namespace DocuBoard.DAL.DAOs.BradefenWebServices.Infrastructure
{
}

namespace DocuBoard.DAL.Deployment.VariableWizard.Page
{
}

namespace DocuBoard.DAL.Interfaces
{
}

namespace DocuBoard.DAL.Repositories.TechnologyRelatedData
{
}

namespace DocuBoard.DAL.Services
{
}

namespace DocuBoard.DAL.TaskManagement
{
}

namespace DocuBoard.DataAccess
{
}

namespace DocuBoard.DataAccess.BradefenWebServiceDALs
{
}

namespace DocuBoard.DataAccess.BradefenWebServiceDALs.NewApi
{
}

namespace DocuBoard.DataObjects.AssetManagement
{
}

namespace DocuBoard.DataObjects.AssetManagement.ModuleObjects
{
}

namespace DocuBoard.DataObjects.Bradefen
{
}

namespace DocuBoard.DataObjects.Contracts.Inventory
{
}

namespace DocuBoard.DataObjects.DTO
{
}

namespace DocuBoard.DataObjects.DocuMaster
{
}

namespace DocuBoard.DataObjects.Documentation
{
}

namespace DocuBoard.DataObjects.Dtos
{
}

namespace DocuBoard.DataObjects.Entities.DriverDepot.Protocol.Ftp
{
}

namespace DocuBoard.DataObjects.Entities.DriverDepot.Protocol.Sftp
{
}

namespace DocuBoard.DataObjects.Entities.Inventory
{
}

namespace DocuBoard.DataObjects.Entities.Settings
{
}

namespace DocuBoard.DataObjects.ExtendedProperties
{
}

namespace DocuBoard.DataObjects.Helper
{
}

namespace DocuBoard.DataObjects.Infrastructure.Miscellaneous.Features
{
}

namespace DocuBoard.DataObjects.Inventory
{
}

namespace DocuBoard.DataObjects.Inventory.Security.Antivirus
{
}

namespace DocuBoard.DataObjects.Nexthink.Local
{
}

namespace DocuBoard.DataObjects.Selnovo.DataObjects.AD
{
}

namespace DocuBoard.DataObjects.TransferObjects.Bradefen
{
}

namespace DocuBoard.DataObjects.Util
{
}

namespace DocuBoard.Logging.Logging
{
}

namespace DocuBoard.Logging.Util
{
}

namespace DocuBoard.Logging.interfaces
{
}

namespace DocuBoard.ViewModels.Customer
{
}

namespace DocuBoard.ViewModels.FolderInformation
{
}

namespace GarteRex.MVVM.Framework.Transaction
{
}

namespace TaldaLia.Bradefen.WebServices.Connections.RestAction
{
}

namespace TaldaLia.Bradefen.WebServices.Connections.ServiceEndpoint
{
}

namespace TaldaLia.BradefenPortal
{
}

namespace WinDocuBoard.Common.helper
{
}

namespace WinDocuBoard.Core.Wcf_Services
{
}

namespace WinDocuBoard.Core.Wcf_Services.Helper
{
}

namespace ZenviRix.Core.Common.WebService
{
}

namespace Zenvirix.Mvvm.Util
{
}
