using Bradefen.Interfaces.Monitoring.Inventories;

namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class GetCustomLicenseCategoriesRequest
    {
        public LicenseCustomCategoryFilter Filter { get; set; }
    }
}
