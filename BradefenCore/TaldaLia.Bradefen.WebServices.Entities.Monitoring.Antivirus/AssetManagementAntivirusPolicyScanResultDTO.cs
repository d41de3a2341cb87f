namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public class AssetManagementAntivirusPolicyScanResultDTO
    {
        public int ScanI3D { get; set; }
    }
}
