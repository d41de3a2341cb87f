namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement
{
    public class LicenseCustomerCategoryDTO
    {
        public int I3D { get; set; }

        public object Image { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }
    }
}
