using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm;

namespace Bradefen.Controls.CustomDevice.ViewModels
{
    /// <summary>
    /// One custom device (custom inventory) of the selected customer and category. A change of its
    /// name or change flag is reported to the screen it belongs to.
    /// </summary>
    public class DeviceViewModel : ViewModelBase
    {
        private readonly CustomDeviceViewModel _parent;
        private AssetManagementCustomInventoryDTO _device;
        private bool _hasChanges;

        public AssetManagementCustomInventoryDTO Device
        {
            get => _device;
            set => SetProperty(ref _device, value, nameof(Device));
        }

        public string Name
        {
            get => Device?.Name;
            set
            {
                if (Device == null || Device.Name == value)
                    return;
                Device.Name = value;
                RaisePropertyChanged(nameof(Name));
                HasChanges = true;
            }
        }

        public bool HasChanges
        {
            get => _hasChanges;
            set
            {
                SetProperty(ref _hasChanges, value, nameof(HasChanges));
                _parent?.SetDeviceHasChanges();
            }
        }

        public DeviceViewModel(AssetManagementCustomInventoryDTO device, CustomDeviceViewModel parent)
        {
            _device = device;
            _parent = parent;
        }
    }
}
