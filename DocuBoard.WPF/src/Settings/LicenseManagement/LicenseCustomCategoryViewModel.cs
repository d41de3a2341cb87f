/*
 * Holds one license custom category for display: its id, name, optional image, active flag and a
 * list of property entries. The constructor copies the transfer object's values and converts its
 * image data into a WPF bitmap when there is any. Properties starts as an empty collection for
 * other code to fill.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;
using System.Windows.Media.Imaging;

using ModuleDTO = Bradefen.Data.WebServices.Administration.Customization.ModuleDTO;
using ModuleCustomPropertyDTO = Bradefen.Data.WebServices.Administration.Customization.ModuleCustomPropertyDTO;
using BradefenObjectKindNumeric = Bradefen.Interfaces.BradefenObjectKindNumeric;
using System.Collections.ObjectModel;

namespace DocuBoard.WPF.Views.Settings.LicenseManagement
{
    public class LicenseCustomCategoryViewModel : Screen
    {
        private int _i3D;
        private string _name;
        private BitmapImage _image;
        private bool _isActive;
        /// <summary>
        /// An ObservableCollection lets a bound list update as entries are added or removed.
        /// Replacing the whole collection through the setter also notifies.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<LicenseCustomCategoryPropertyViewModel> _properties;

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

        public BitmapImage Image
        {
            get { return _image; }
            set
            {
                Set(ref _image, value);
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

        public ObservableCollection<LicenseCustomCategoryPropertyViewModel> Properties
        {
            get { return _properties; }
            set
            {
                Set(ref _properties, value);
            }
        }

        public LicenseCustomCategoryViewModel(LicenseCustomerCategoryDTO data)
        {
            // Properties is created before anything else so bindings see an empty list rather than
            // null.
            Properties = new ObservableCollection<LicenseCustomCategoryPropertyViewModel>();

            I3D = data.I3D;
            Name = data.Name;
            // Without image data, Image stays null, because ToImage is called only for non-null
            // input.
            if (data.Image != null)
            {
                Image = Helpers.ImageHelper.ToImage(data.Image);
            }
            IsActive = data.IsActive;
        }
    }
}
