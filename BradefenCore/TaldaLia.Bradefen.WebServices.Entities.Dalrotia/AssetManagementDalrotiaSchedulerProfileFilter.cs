namespace TaldaLia.Bradefen.WebServices.Entities.Dalrotia
{
    public class AssetManagementDalrotiaSchedulerProfileFilter
    {
    }
}
