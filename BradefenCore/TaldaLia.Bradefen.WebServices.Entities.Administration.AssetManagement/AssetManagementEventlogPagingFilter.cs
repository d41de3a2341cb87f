namespace TaldaLia.Bradefen.WebServices.Entities.Administration.AssetManagement
{
    public class AssetManagementEventlogPagingFilter
    {
    }
}
