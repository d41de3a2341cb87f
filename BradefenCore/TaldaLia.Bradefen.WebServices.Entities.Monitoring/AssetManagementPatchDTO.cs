namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementPatchDTO
    {
    public string Category { get; set; }

    public string InstallationResult { get; set; }

    public string Title { get; set; }

    }
}
