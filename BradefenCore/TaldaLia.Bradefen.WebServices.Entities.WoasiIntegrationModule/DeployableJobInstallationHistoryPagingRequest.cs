namespace TaldaLia.Bradefen.WebServices.Entities.WoasiIntegrationModule
{
    public class DeployableJobInstallationHistoryPagingRequest
    {
    }
}
