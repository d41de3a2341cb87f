namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADGroupToGroupDTO
    {
        public int ChildGroupI3D { get; set; }

        public int ParentGroupI3D { get; set; }
    }
}
