namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.FolderInformation
{
    public class AssetManagementFolderInformationShortDTO
    {
        public int DeviceI3D { get; set; }

        public string FolderPath { get; set; }

        public int I3D { get; set; }

        public int? ParentI3DWithPermissions { get; set; }

        public bool PermissionsNotEqualToParent { get; set; }
    }
}
