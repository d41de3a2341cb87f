namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ConfiguredServices
{
    public class EndpointSecurityCommandDTO
    {
    }
}
