// Files of this part import these TaldaLia.Bradefen namespaces, and no assembly puts a type
// there; declaring them lets those imports resolve.
namespace TaldaLia.Bradefen.App.DocuBoard.Frontend.BL.Bradefen
{
}

namespace TaldaLia.Bradefen.WebServices.Client
{
}

namespace TaldaLia.Bradefen.WebServices.Contracts
{
}

namespace TaldaLia.Bradefen.WebServices.Core.Attributes
{
}

namespace TaldaLia.Bradefen.WebServices.Core.Attributes.AccessControl
{
}

namespace TaldaLia.Bradefen.WebServices.Core.Entities.Core
{
}

namespace TaldaLia.Bradefen.WebServices.Core.Enums.DB
{
}

namespace TaldaLia.Bradefen.WebServices.Core.Protocols.Http
{
}

namespace TaldaLia.Bradefen.WebServices.Dalrotia.Client
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.AntiVirus
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Base
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.BaseEntities
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Deployment
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Firewall
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Notification
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Eventlog
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Helper.Monitoring
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Misc
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagement.DeviceManagement.UpdateQueue
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Common
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Customer
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Dalrotia
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Defender
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Devices
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Encryption
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.GPO
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Host
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.DeviceInventory
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.VendorDatabase
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Notification
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.PhysicalDisk
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Views
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Asset
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.MonApplicationPackageHistoryElement
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Relationships
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.RiverDivo.Common
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.RiverDivo.Common.Type
{
}

namespace TaldaLia.Bradefen.WebServices.Extensions
{
}

namespace TaldaLia.Bradefen.WebServices.Monitoring.Client
{
}

namespace TaldaLia.Bradefen.WebServices.Nova.Connections.Logic.RMMMonitoring.Agents
{
}

namespace TaldaLia.Bradefen.WebServices.RestRequests.Accounting
{
}

namespace TaldaLia.Bradefen.WebServices.RestRequests.AssetManagement.NetworkMap
{
}

namespace TaldaLia.Bradefen.WebServices.RmmAgent.RestRequests
{
}

namespace TaldaLia.Bradefen.WebServices.Serialization
{
}

namespace TaldaLia.Bradefen.WebServices.UpdateQueue.Client
{
}
