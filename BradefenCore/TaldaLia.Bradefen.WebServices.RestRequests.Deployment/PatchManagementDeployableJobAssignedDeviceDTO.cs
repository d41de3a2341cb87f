namespace TaldaLia.Bradefen.WebServices.RestRequests.Deployment
{
    public class PatchManagementDeployableJobAssignedDeviceDTO
    {
    }
}
