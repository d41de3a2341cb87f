/*
 * Backs a dialog for sorting devices. It keeps two lists, devices without a location and located
 * devices, and each list has its own selection collection that the view binds to. New entries are
 * added through commands: a generic item is created in a child dialog and goes into the
 * non-located list, while buildings, levels, rooms and server racks are built from templates and
 * go into the located list. After each add, the new entry becomes the only selected one in its
 * list. Ok and Cancel do no work here; they raise RequestClose with true or false so the hosting
 * window can close.
 */
using Bradefen.Controls.DTO;
using Bradefen.Controls.NetworkMap.View.AssetManagementDeviceList;
using Bradefen.Controls.NetworkMap.View.NewAssetManagementDevice;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bradefen.Controls.NetworkMap.View.DeviceLocation
{
    public class AssetManagementDeviceQuickSortViewModel : BindableBase
    {
        private ObservableCollection<AssetManagementDeviceData> _nonLocatedDevices;
        private ObservableCollection<AssetManagementDeviceData> _selectedNonLocatedDevices;

        private ObservableCollection<AssetManagementDeviceData> _devices;
        private ObservableCollection<AssetManagementDeviceData> _selectedDevices;

        /// <summary>
        /// Raised with true by Ok and with false by Cancel; the hosting window uses the value as
        /// its dialog result.
        /// </summary>
        public event EventHandler<bool?> RequestClose;

        public ObservableCollection<AssetManagementDeviceData> NonLocatedDevices
        {
            get => _nonLocatedDevices;
            set => SetProperty(ref _nonLocatedDevices, value, () => NonLocatedDevices);
        }

        public ObservableCollection<AssetManagementDeviceData> SelectedNonLocatedDevices
        {
            get => _selectedNonLocatedDevices;
            set => SetProperty(ref _selectedNonLocatedDevices, value, () => SelectedNonLocatedDevices);
        }

        public ObservableCollection<AssetManagementDeviceData> Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value, () => Devices);
        }
        public ObservableCollection<AssetManagementDeviceData> SelectedDevices
        {
            get => _selectedDevices;
            set => SetProperty(ref _selectedDevices, value, () => SelectedDevices);
        }

        public DelegateCommand NewItemCommand { get; }
        public DelegateCommand NewBuildingCommand { get; }
        public DelegateCommand NewLevelCommand { get; }
        public DelegateCommand NewRoomCommand { get; }
        public DelegateCommand OkCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand NewServerRackCommand { get; }

        /// <summary>
        /// Both lists are copied into new observable collections, so later adds do not change the
        /// lists passed in. Both selections start empty.
        /// </summary>
        public AssetManagementDeviceQuickSortViewModel(IList<AssetManagementDeviceData> nonLocatedDevices, IList<AssetManagementDeviceData> locatedDevices)
        {
            NonLocatedDevices = new ObservableCollection<AssetManagementDeviceData>(nonLocatedDevices);
            SelectedNonLocatedDevices = new ObservableCollection<AssetManagementDeviceData>();

            Devices = new ObservableCollection<AssetManagementDeviceData>(locatedDevices);
            SelectedDevices = new ObservableCollection<AssetManagementDeviceData>();

            NewItemCommand = new DelegateCommand(NewItem);
            NewBuildingCommand = new DelegateCommand(NewBuilding);
            NewLevelCommand = new DelegateCommand(NewLevel);
            NewRoomCommand = new DelegateCommand(NewRoom);
            NewServerRackCommand = new DelegateCommand(NewServerRack);
            OkCommand = new DelegateCommand(() => RequestClose?.Invoke(this, true));
            CancelCommand = new DelegateCommand(() => RequestClose?.Invoke(this, false));
        }

        void NewItem()
        {
            NewAssetManagementDeviceWindowViewModel vm = new NewAssetManagementDeviceWindowViewModel();
            NewAssetManagementDeviceWindowView win = new NewAssetManagementDeviceWindowView(vm);
            // A device is added only when the dialog is confirmed (ShowDialog returns true); false
            // or null leaves every list unchanged.
            if (win.ShowDialog() == true)
            {
                AssetManagementDeviceData result = vm.GetResult();

                NonLocatedDevices.Add(result);

                // Clearing first leaves the device just added as the only selection.
                SelectedNonLocatedDevices.Clear();
                SelectedNonLocatedDevices.Add(NonLocatedDevices.First(f => f == result));
            }
        }

        /// <summary>
        /// The four location commands differ only in the template type they pass.
        /// </summary>
        void NewBuilding() => AddDeviceFromTemplate(TemplateTypes.Building);
        void NewLevel() => AddDeviceFromTemplate(TemplateTypes.Level);
        void NewRoom() => AddDeviceFromTemplate(TemplateTypes.Room);
        void NewServerRack() => AddDeviceFromTemplate(TemplateTypes.ServerRack);

        private void AddDeviceFromTemplate(TemplateTypes type)
        {
            // The converter maps a template type to a template that carries a display name and an
            // icon. A null result means the type has no template, and the method rejects it with
            // NotSupportedException.
            var res = (NewDeviceItemTemplate)new TemplateTypeToNewDeviceItemTemplateConverter().Convert(type, null, null, null);

            if (res == null)
            {
                throw new NotSupportedException();
            }

            // Template items are generic assets whose label and image come from the template.
            var item = new AssetManagementDeviceData()
            {
                AssetType = "Generic",
                DisplayMember = res.DisplayName,
                Image = res.Icon
            };

            // Unlike NewItem, template-based entries go into the located list, not the non-located
            // one.
            Devices.Add(item);

            SelectedDevices.Clear();
            SelectedDevices.Add(Devices.First(f => f == item));
        }
    }
}
