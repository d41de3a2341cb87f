namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement
{
    public class LicenseCustomItemDTO
    {
        public int CustomerI3D { get; set; }

        public int EditorI3D { get; set; }

        public int I3D { get; set; }

        public bool IsActive { get; set; }

        public int LicenseCustomCategoryI3D { get; set; }

        public string Name { get; set; }
    }
}
