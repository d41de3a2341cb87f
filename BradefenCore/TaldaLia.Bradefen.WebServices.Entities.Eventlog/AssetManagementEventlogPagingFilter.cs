namespace TaldaLia.Bradefen.WebServices.Entities.Eventlog
{
    public class AssetManagementEventlogPagingFilter
    {
    }
}
