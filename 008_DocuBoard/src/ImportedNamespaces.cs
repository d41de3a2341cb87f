// Namespaces of the inventory module that files of 008, 005 and 010 import but whose types none of
// them uses, and in which no code puts a type; these declarations let those imports resolve.
// (Docuboard.ImpersonationSDK, DocuBoard.Assets.Contract.Entities and DocuBoard.Client.Services.Login,
// which no part owns, are imported only by 008's SNMP.cs and NetworkDiscoveryInventoryHelper.cs.)
namespace DocuBoard.Inventory.Helper
{
}

namespace DocuBoard.Inventory.Entities.Constants
{
}

namespace DocuBoard.Inventory.Implementation.Helper
{
}

namespace DocuBoard.Inventory.Common.Entities
{
}

namespace DocuBoard.Inventory.Implementation.Software.Nmap.Hashing
{
}

namespace DocuBoard.Inventory.Wmi
{
}

namespace DocuBoard.Inventory.Esx
{
}

namespace DocuBoard.Inventory.Metering
{
}

namespace DocuBoard.Inventory.BradefenInventory.Server
{
}

namespace DocuBoard.Inventory.Shared.Base
{
}

namespace DocuBoard.Inventory.InventorySources
{
}

namespace DocuBoard.Inventory.DockPanels
{
}

namespace DocuBoard.Inventory.Agent.Logic
{
}

namespace DocuBoard.Inventory.Agent.Elements.Software
{
}

namespace DocuBoard.Inventory.Checks.RMMChecks.Entities.EventlogCheck
{
}

namespace Docuboard.ImpersonationSDK
{
}

namespace DocuBoard.Assets.Contract.Entities
{
}

namespace DocuBoard.Client.Services.Login
{
}

// Namespaces of other parts that files of 008 import without using a type from them, and in which
// no code puts a type yet.
namespace DocuBoard.Common.Exceptions
{
}

namespace DocuBoard.Common.LogHandling
{
}

namespace DocuBoard.DataObjects.Entities.Application
{
}

namespace DocuBoard.DataObjects.DataFolder
{
}

namespace DocuBoard.Contracts.WmiHelpers
{
}

namespace DocuBoard.Contracts.Helper.Caching
{
}

namespace Zenvirix.MVVM.Util.extensions
{
}
