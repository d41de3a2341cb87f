namespace TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot
{
    public class AssetManagementAssignDriverDepotTypToVersionRequest
    {
        public string Ticket { get; set; }

        public int TypI3D { get; set; }

        public int VersionI3D { get; set; }

        public int VersionId { get; set; }
    }
}
