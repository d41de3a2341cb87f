// Namespaces of the inventory module that files of 008, 005 and 010 import but whose types none of
// them uses, and in which no code puts a type; the placeholder types let those imports resolve in
// 005 and 010 too.
// (Docuboard.ImpersonationSDK, DocuBoard.Assets.Contract.Entities and DocuBoard.Client.Services.Login,
// which no part owns, are imported only by 008's SNMP.cs and NetworkDiscoveryInventoryHelper.cs.)
namespace DocuBoard.Inventory.Helper
{
    internal static class ImportedNamespace
    {
    }
}

namespace DocuBoard.Inventory.Entities.Constants
{
    internal static class ImportedNamespace
    {
    }
}

namespace DocuBoard.Inventory.Implementation.Helper
{
    internal static class ImportedNamespace
    {
    }
}

namespace DocuBoard.Inventory.Common.Entities
{
    internal static class ImportedNamespace
    {
    }
}

namespace DocuBoard.Inventory.Implementation.Software.Nmap.Hashing
{
    internal static class ImportedNamespace
    {
    }
}

namespace DocuBoard.Inventory.Wmi
{
    internal static class ImportedNamespace
    {
    }
}

namespace DocuBoard.Inventory.Esx
{
    internal static class ImportedNamespace
    {
    }
}

namespace DocuBoard.Inventory.Metering
{
    internal static class ImportedNamespace
    {
    }
}

namespace DocuBoard.Inventory.BradefenInventory.Server
{
    internal static class ImportedNamespace
    {
    }
}

namespace DocuBoard.Inventory.Shared.Base
{
    internal static class ImportedNamespace
    {
    }
}

namespace DocuBoard.Inventory.InventorySources
{
    internal static class ImportedNamespace
    {
    }
}

namespace DocuBoard.Inventory.DockPanels
{
    internal static class ImportedNamespace
    {
    }
}

namespace DocuBoard.Inventory.Agent.Logic
{
    internal static class ImportedNamespace
    {
    }
}

namespace DocuBoard.Inventory.Agent.Elements.Software
{
    internal static class ImportedNamespace
    {
    }
}

namespace DocuBoard.Inventory.Checks.RMMChecks.Entities.EventlogCheck
{
    internal static class ImportedNamespace
    {
    }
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
