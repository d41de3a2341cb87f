/*
 * Wraps one license custom item for binding. It copies the item's id, name, category id, active
 * flag and customer id from a transfer object into properties that notify bound views on change.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;

namespace DocuBoard.WPF.Views.Settings.LicenseManagement
{
    public class LicenseCustomItemViewModel : PropertyChangedBase
    {
        private int _customerI3D;
        private int _i3D;
        private bool _isActive;
        /// <summary>
        /// This is a plain int here, while LicenseCustomCategoryPropertyViewModel keeps its
        /// category id as int?.
        /// </summary>
        private int _licenseCustomCategoryI3D;
        private string _name;
        
        /// <summary>
        /// The values are copied once. The view model keeps no reference to the DTO, so edits here
        /// do not flow back to it.
        /// </summary>
        public LicenseCustomItemViewModel(LicenseCustomItemDTO data)
        {
            I3D = data.I3D;
            Name = data.Name;
            LicenseCustomCategoryI3D = data.LicenseCustomCategoryI3D;
            IsActive = data.IsActive;
            CustomerI3D = data.CustomerI3D;
        }


        public int I3D
        {
            get { return _i3D; }
            set
            {
                Set(ref _i3D, value);
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                Set(ref _name, value);
            }
        }

        public int LicenseCustomCategoryI3D
        {
            get { return _licenseCustomCategoryI3D; }
            set
            {
                Set(ref _licenseCustomCategoryI3D, value);
            }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                Set(ref _isActive, value);
            }
        }

        /// <summary>
        /// Like every setter here, Set raises PropertyChanged only when the value actually changes.
        /// </summary>
        public int CustomerI3D
        {
            get { return _customerI3D; }
            set
            {
                Set(ref _customerI3D, value);
            }
        }
    }
}
