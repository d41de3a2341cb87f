namespace TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot
{
    public class AssetManagementAssignDriverDepotTypToVersionRequest
    {
        public int TypI3D { get; set; }

        public int VersionI3D { get; set; }
    }
}
