/*
 * Pairs a license category DTO with the custom property definitions that apply to it.
 * LicenseManagementViewModel fills the list after loading the categories and uses it to build and
 * match property values.
 */
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;
using Bradefen.Data.WebServices.Administration.Customization;
using DevExpress.Mvvm;

namespace Bradefen.Controls.LicenseManagement.ViewModels
{
    public class LicenseCustomCategoryViewModel : ViewModelBase
    {
        private LicenseCustomerCategoryDTO _category;
        private List<ModuleCustomPropertyDTO> _properties;

        public LicenseCustomerCategoryDTO Category
        {
            get { return _category; }
            set { SetProperty(ref _category, value, () => Category); }
        }

        public List<ModuleCustomPropertyDTO> Properties
        {
            get { return _properties; }
            set { SetProperty(ref _properties, value, () => Properties); }
        }

        public LicenseCustomCategoryViewModel(LicenseCustomerCategoryDTO category)
        {
            // Starts empty so the loader can append definitions right away; List raises no change
            // notifications for those additions.
            Properties = new List<ModuleCustomPropertyDTO>();
            Category = category;
        }
    }
}
