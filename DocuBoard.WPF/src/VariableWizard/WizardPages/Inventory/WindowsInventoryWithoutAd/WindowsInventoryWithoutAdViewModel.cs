/*
 * Drives the wizard page for Windows machines outside a domain, where the user types in each
 * device's address and optional alternate login. Adding or removing a row, changing a speed-up
 * setting, or leaving the page pushes the current device list to later pages. Data pushed from
 * other pages is ignored.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Contracts.Inventory.DataObjects;
using DocuBoard.WPF.Resources;
using GarteRex.Common.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.WindowsInventoryWithoutAd
{
    public class WindowsInventoryWithoutAdViewModel : VariableWizardPage
    {


        private BindableCollection<WindowsDeviceViewModel> _devices;

        public WindowsInventoryWithoutAdViewModel() : base(new BitmapImage(ResourceLinks.Netzwerk_Standalone), LocalizedStrings.NonWindowsDomains)
        {
            InventorySpeedingUpParameter = new InventorySpeedingUpParameter();
            InventorySpeedingUpParameter.PropertyChanged +=
                (sender, args) => { PushInventoryInformations(); };

            Devices = new BindableCollection<WindowsDeviceViewModel>();
        }

        public BindableCollection<WindowsDeviceViewModel> Devices
        {
            get { return _devices; }
            set { Set(ref _devices, value); }
        }

        private WindowsDeviceViewModel _selectedDevice;

        public WindowsDeviceViewModel SelectedDevice
        {
            get { return _selectedDevice; }
            set
            {
                Set(ref _selectedDevice, value);
                // CanRemove depends on the selection, so the bound remove button is told to
                // re-evaluate.
                NotifyOfPropertyChange(nameof(CanRemove));
            }
        }

        public InventorySpeedingUpParameter InventorySpeedingUpParameter { get; set; }

        /// <summary>
        /// Pushes once more on leave, because edits to a row's fields do not trigger a push by
        /// themselves.
        /// </summary>
        public override void BeforeNextPage(VariableWizardPage nextPage)
        {
            PushInventoryInformations();
        }

        private void PushInventoryInformations()
        {
            // Rows with a blank address are skipped, and duplicates by address keep only the first
            // row's credentials. The address doubles as the display name.
            PushData(new WindowsInventoryWizardData(InventorySpeedingUpParameter, Devices.Where(x => !string.IsNullOrWhiteSpace(x.IpAddressOrHostname)).DistinctBy(x => x.IpAddressOrHostname).Select(x => new DeviceConnectionInformation()
            {
                DisplayName = x.IpAddressOrHostname,
                HostnameOrIpAddress = x.IpAddressOrHostname,
                AlternativeLoginUser = x.Username,
                AlternativeLoginUserPassword = x.Password
            }).ToList()));
        }

        public void New()
        {
            Devices.Add(new WindowsDeviceViewModel());
            PushInventoryInformations();
        }

        public bool CanRemove => SelectedDevice != null;

        public void Remove()
        {
            Devices.Remove(SelectedDevice);
            PushInventoryInformations();
        }

        /// <summary>
        /// Left empty and not calling base, so this page does not react to data from other pages.
        /// </summary>
        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
           
        }
    }
}
