namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomSettings
{
    public class AssetManagementInventoryInformationFilter
    {
    }
}
