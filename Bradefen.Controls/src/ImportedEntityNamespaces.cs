// Files of this part import these TaldaLia.Bradefen namespaces, and no assembly puts a type
// there; declaring them lets those imports resolve.
namespace TaldaLia.Bradefen.Shared.Middleware.Comparer
{
}

namespace TaldaLia.Bradefen.WebService
{
}

namespace TaldaLia.Bradefen.WebServices.Data.Extensions
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Acronis
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Administration.MasterData
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Administration.Settings
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Administration.Settings.ArtikelsSetting
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Administration.TranslationResources
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Base
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Docu
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Master
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Networking
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.PurchasesAndSales.SalesAndWarehouse
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.PurchasesAndSales.SalesAndWarehouse.Accounts
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.PurchasesAndSales.SalesAndWarehouse.Documents
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.PurchasesAndSales.SalesAndWarehouse.MasterData.Accounts
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Documents.Accounts.Offer
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Invoicing
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Serverbundle.General
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Variables
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.Veeam
{
}

namespace TaldaLia.Bradefen.WebServices.Entities.WarehouseAndAssets.WarehouseManagement
{
}

namespace TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.WarehouseAndAssets.Assets
{
}

namespace TaldaLia.Bradefen.WebServices.Helper
{
}
