/*
 * Wraps one license item DTO for the list, keeps its editable name apart from the DTO, and tracks
 * unsaved edits, reporting each flag change to the parent when one is given.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;
using DevExpress.Mvvm;

namespace Bradefen.Controls.LicenseManagement.ViewModels
{
    public class LicenseViewModel : ViewModelBase
    {
        private readonly LicenseManagementViewModel _parent;
        private LicenseCustomItemDTO _license;
        private string _name;
        private bool _hasChanges;

        public LicenseCustomItemDTO License
        {
            get
            {
                // Writes Name back on every read, so save and delete always send the current name,
                // even after the DTO is replaced.
                _license.Name = Name;
                return _license;
            }
            set { SetProperty(ref _license, value, () => License); }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                SetProperty(ref _name, value, () => Name);
                // Any name assignment, even of an equal value, marks the item changed.
                HasChanges = true;
            }
        }

        public bool HasChanges
        {
            get { return _hasChanges; }
            set
            {
                SetProperty(ref _hasChanges, value, () => HasChanges);
                _parent?.SetLicenseItemHasChanges();
            }
        }

        public LicenseViewModel(LicenseCustomItemDTO license, LicenseManagementViewModel parent = null)
        {
            _parent = parent;
            License = license;
            Name = license.Name;
            // Setting Name above marked the item changed; this reset makes a freshly loaded item
            // start clean.
            HasChanges = false;
        }
    }
}
