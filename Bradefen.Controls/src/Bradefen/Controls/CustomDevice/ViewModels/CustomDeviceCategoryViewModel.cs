/*
 * Pairs one custom device category record with the definitions of its custom properties.
 * Properties starts as an empty list and is filled by whatever code loads the category, so it is
 * never null after construction.
 */
using System.Collections.Generic;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using DevExpress.Mvvm;

namespace Bradefen.Controls.CustomDevice.ViewModels
{
    public class CustomDeviceCategoryViewModel : ViewModelBase
    {
        private AssetManagementCustomDeviceCategoryDTO _category;
        private List<ModuleCustomPropertyDTO> _properties;

        public AssetManagementCustomDeviceCategoryDTO Category
        {
            get => _category;
            set => SetProperty(ref _category, value, nameof(Category));
        }
        public List<ModuleCustomPropertyDTO> Properties
        {
            get => _properties;
            set => SetProperty(ref _properties, value, nameof(Properties));
        }


        public CustomDeviceCategoryViewModel(AssetManagementCustomDeviceCategoryDTO category)
        {
            // Set before Category so the list already exists when the category is assigned.
            Properties = new List<ModuleCustomPropertyDTO>();
            Category = category;
        }   
    }
}
