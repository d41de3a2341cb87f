namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementPatchDTO
    {
    }
}
