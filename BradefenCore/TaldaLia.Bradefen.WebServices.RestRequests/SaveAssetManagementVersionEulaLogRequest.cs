namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class SaveAssetManagementVersionEulaLogRequest
    {
        public bool EulaAccepted { get; set; }

        public int PackageI3D { get; set; }

        public string VersionName { get; set; }

        public string VersionNumber { get; set; }
    }
}
