/*
 * Wraps one device in the import-checks tree, choosing a shared icon from whether it is a laptop
 * or a server and holding the check items that belong to it. Initialize assigns the device,
 * selects the icon and appends the supplied check items to AllChecks. Setting IsChecked then
 * forwards the value to every item in AllChecks.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DevExpress.Mvvm.Native;

using DocuBoard.WPF.Resources;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.Monitoring.ImportChecks.TreeItems
{
    public class ImportChecksDeviceViewModel : PropertyChangedBase
    {
        private AssetManagementDeviceTreeInformationDTO _device;
        protected static BitmapImage ServerIcon;
        protected static BitmapImage WorkstationIcon;
        protected static BitmapImage LaptopIcon;

        /// <summary>
        /// Runs once for the type. Frozen bitmaps are read-only, so the three instances can be
        /// shared by every device item.
        /// </summary>
        static ImportChecksDeviceViewModel()
        {
            ServerIcon = new BitmapImage(ResourceLinks.SquidInkServer);
            ServerIcon.Freeze();

            WorkstationIcon = new BitmapImage(ResourceLinks.SquidInkWorkstation);
            WorkstationIcon.Freeze();

            LaptopIcon = new BitmapImage(ResourceLinks.SquidInkLaptop);
            LaptopIcon.Freeze();
        }

        public AssetManagementDeviceTreeInformationDTO Device
        {
            get { return _device; }
            set { Set(ref _device, value); }
        }

        private bool _isChecked = true;
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                Set(ref _isChecked, value);
                AllChecks.ForEach(check => check.IsChecked = value);
            }
        }

        public BindableCollection<ImportChecksCheckViewModel> Checks { get; }
        public BindableCollection<ImportChecksCheckViewModel> AllChecks { get; }

        public string Name { get { return Device.ShortName; } }

        public BitmapImage Image { get; private set; }

        public ImportChecksDeviceViewModel()
        {
            Checks = new BindableCollection<ImportChecksCheckViewModel>();
            AllChecks = new BindableCollection<ImportChecksCheckViewModel>();
        }

        public ImportChecksDeviceViewModel Initialize(AssetManagementDeviceTreeInformationDTO device, List<ImportChecksCheckViewModel> allChecks)
        {
            Device = device;

            // Laptop takes precedence over class: a laptop whose DeviceClass mentions server still
            // gets LaptopIcon. Otherwise the test is case-insensitive: "Windows Server" lowers to
            // "windows server", contains "server" and yields ServerIcon. DeviceClass must be
            // non-null on this path.
            if (Device.IsLaptop)
            {
                Image = LaptopIcon;
            }
            else if (device.DeviceClass.ToLower().Contains("server"))
            {
                Image = ServerIcon;
            }
            else
            {
                Image = WorkstationIcon;
            }

            // Appends rather than replaces, so a second Initialize adds the checks again. Checks
            // is left empty here, and the IsChecked cascade reaches only AllChecks.
            AllChecks.AddRange(allChecks);

            return this;
        }
    }
}
