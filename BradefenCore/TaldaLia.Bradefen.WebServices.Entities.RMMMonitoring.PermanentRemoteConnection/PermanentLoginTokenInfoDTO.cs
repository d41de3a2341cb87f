namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.PermanentRemoteConnection
{
    public class PermanentLoginTokenInfoDTO
    {
        public int CustomerI3D { get; set; }
    }
}
