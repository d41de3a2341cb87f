/*
 * Represents a device kind grouping under a customer site in the tree that has no policies,
 * holding the kind value and its devices. The site passed to the constructor is kept as the parent
 * that GetParent returns, and Devices stays null until assigned.
 */
using System.Collections.ObjectModel;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums;

namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    public class DeviceKindTreeModel : PropertyChangedBase
    {
        private DeviceKind _kind;
        private ObservableCollection<DeviceTreeModel> _devices;
        private readonly CustomerSiteTreeModel _parent;

        public DeviceKindTreeModel(CustomerSiteTreeModel parent)
        {
            _parent = parent;
        }
        public DeviceKind Kind
        {
            get => _kind;
            set { this.Set(ref _kind, value); }
        }

        public ObservableCollection<DeviceTreeModel> Devices
        {
            get => _devices;
            set { this.Set(ref _devices, value); }
        }

        public CustomerSiteTreeModel GetParent()
        {
            return _parent;
        }
    }
}
