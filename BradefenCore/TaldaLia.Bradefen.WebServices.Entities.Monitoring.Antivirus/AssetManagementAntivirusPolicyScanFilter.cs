namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public class AssetManagementAntivirusPolicyScanFilter
    {
        public object I3Ds { get; set; }
    }
}
