using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementLocalGroupAssignedDTO
    {
        public AssetManagementLocalGroupAssignedDTO(object asset)
        {
            Asset = asset;
        }

        public object Asset { get; set; }

        public int ID { get; set; }

        public int LocalGroupI3D { get; set; }

        public string Sid { get; set; }

        public string LocalGroupSid { get; set; }

        public LocalGroupAssigneType Type { get; set; }

    }
}
