/*
 * Represents one device as a checkable leaf of the bundle assignment tree. Initialize stores the
 * device, checks it when its I3D appears in selectedDevices and picks an icon from the device
 * class and laptop flag. It returns the item itself so it can be used inside a LINQ Select.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.AssignToDevice
{
    public class MonCheckBundleToDeviceDeviceTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// The icons are created once in the static constructor and frozen, so every instance
        /// shares the same immutable images.
        /// </summary>
        protected static BitmapImage ServerIcon;
        protected static BitmapImage WorkstationIcon;
        protected static BitmapImage LaptopIcon;
        private bool _isChecked;
        private AssetManagementDeviceTreeInformationDTO _device;

        static MonCheckBundleToDeviceDeviceTreeItemViewModel()
        {

            ServerIcon = new BitmapImage(Resources.ResourceLinks.SquidInkServer);
            ServerIcon.Freeze();

            WorkstationIcon = new BitmapImage(Resources.ResourceLinks.SquidInkWorkstation);
            WorkstationIcon.Freeze();

            LaptopIcon = new BitmapImage(Resources.ResourceLinks.SquidInkLaptop);
            LaptopIcon.Freeze();
        }

        public MonCheckBundleToDeviceDeviceTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {

        }

        public bool IsChecked
        {
            get => _isChecked; set
            {
                Set(ref _isChecked, value);
            }
        }

        public override string DisplayText => $"{Device.ShortName} | {Device.UserName?.Split('\\').LastOrDefault()}";

        public AssetManagementDeviceTreeInformationDTO Device
        {
            get { return _device; }
            set
            {
                Set(ref _device, value);
                NotifyOfPropertyChange(nameof(DisplayText));
            }
        }

        public MonCheckBundleToDeviceDeviceTreeItemViewModel Initialize(AssetManagementDeviceTreeInformationDTO treeInfo, List<int> selectedDevices)
        {
            Device = treeInfo;
            IsChecked = selectedDevices.Any(deviceI3D => deviceI3D == treeInfo.I3D);
            // A device class containing "server" in any letter case wins over the laptop flag, and
            // all other devices get the workstation icon.
            if (treeInfo.DeviceClass.ToLower().Contains("server"))
            {
                Image = ServerIcon;
            }
            else if (treeInfo.IsLaptop)
                Image = LaptopIcon;
            else
            {
                Image = WorkstationIcon;
            }

            return this;
        }
    }
}
