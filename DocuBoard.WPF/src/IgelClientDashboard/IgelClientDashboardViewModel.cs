/*
 * Loads and exposes dashboard data for one device from the asset-management service. Initialize
 * stores the device and resolves its host name to an IP address. It then starts the processor,
 * memory and operating-system loads concurrently and waits for all three. Each load gets the
 * service and message manager from the IoC container and shows a localized error dialog when the
 * response reports an error. Otherwise it writes its result into a property whose setter raises a
 * change notification for binding. Device must be set before the loads start, because each reads
 * its I3D.
 */
using System;
using System.Linq;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Zenvirix.MVVM.Util.Interfaces;
using System.Windows;
using System.Threading.Tasks;
using System.Net;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.IgelClientDashboard
{
    public class IgelClientDashboardViewModel : Screen
    {
        #region Fields

        private AssetManagementDeviceTreeInformationDTO _device;
        private string _ip;
        private IAssetManagementServerService _assetManagementService;
        private IMessageManager _messageManager;
        private AssetManagementProcessorDTO _processor;
        private double _ramMemory;
        private string _ramText;
        private AssetManagementOSDTO _os;

        #endregion

        public IgelClientDashboardViewModel(IAssetManagementServerService assetManagementService,
            IMessageManager messageManager)
        {
            _assetManagementService = assetManagementService;
            _messageManager = messageManager;
        }

        /// <summary>
        /// Await this to know that every section has finished; an exception from any load, such as
        /// a non-numeric capacity in LoadRam, surfaces here through Task.WhenAll.
        /// </summary>
        public async Task Initialize(AssetManagementDeviceTreeInformationDTO device)
        {
            // Set first, because all three loads read Device.I3D.
            Device = device;

            if (device.DNSHostName is not null)
            {
                try
                {
                    // Only the first resolved address is used; a lookup with no addresses yields
                    // null, and a throwing lookup is swallowed, so IP keeps its previous value.
                    IP = Dns.GetHostEntry(device.DNSHostName)?.AddressList?.FirstOrDefault()?.ToString();
                }
                catch { }  // DNS Problem - Keine IP Addresse!
            }

            // The loads write to separate properties, so they need no ordering; a failed load
            // leaves its own property unchanged and does not stop the others.
            await Task.WhenAll(LoadProcessor(), LoadRam(), LoadOs()); // Parallel ausführung
        }

        private async Task LoadProcessor()
        {
            var response =
                await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementProcessor(Device.I3D);

            if (response.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(
                    string.Format(LocalizedStrings.IgelClientDashboardViewModel_LoadProcessor_BeimLadenDesProzessorsIstFolgenderFehlerAufgetreten01, Environment.NewLine, response.Message),
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Only the first processor entry is shown; an empty list sets Processor to null.
            if (response.Data is not null)
                Processor = response.Data.FirstOrDefault();
        }

        private async Task LoadRam()
        {
            var responseMemory =
                await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementMemory(Device.I3D);

            if (responseMemory.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(
                    string.Format(LocalizedStrings.IgelClientDashboardViewModel_LoadRam_BeimLadenDesArbeitsspeichersIstFolgenderFehlerAufgetreten01, Environment.NewLine, responseMemory.Message),
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            var memSize = 0L;

            if (responseMemory.Data is not null)
            {
                foreach (var mem in responseMemory.Data)
                {
                    // Each capacity string is parsed and divided twice by 1024 with integer
                    // division, so fractions are truncated per module; two modules of "4294967296"
                    // add 4096 each, 8192 in total.
                    memSize += long.Parse(mem.Capacity) / 1024 / 1024;
                }
            }

            // The sum is divided once more by 1024 and rounded to one decimal: 8192 gives 8, shown
            // as "8 GB"; a null data list gives 0, while the error path returns before this and
            // leaves the old values.
            RamMemory = System.Math.Round(Convert.ToDouble(memSize) / 1024, 1);
            RamText = RamMemory + " GB";
        }

        private async Task LoadOs()
        {
            var responseOs =
                await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementOs(Device.I3D);

            if (responseOs.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(
                    string.Format(LocalizedStrings.IgelClientDashboardViewModel_LoadOs_BeimLadenDesBetriebssystemsIstFolgenderFehlerAufgetreten01, Environment.NewLine, responseOs.Message),
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // As with the processor, only the first OS entry is kept.
            if (responseOs.Data is not null)
                OS = responseOs.Data.FirstOrDefault();
        }

        /// <summary>
        /// Like the other data properties, the setter ignores an unchanged value and otherwise
        /// raises a change notification named after the property.
        /// </summary>
        public string RamText
        {
            get => _ramText;
            set
            {
                if (value == _ramText) return;
                _ramText = value;
                NotifyOfPropertyChange();
            }
        }

        public string IP
        {
            get => _ip;
            set
            {
                if (value == _ip) return;
                _ip = value;
                NotifyOfPropertyChange();
            }
        }

        public AssetManagementDeviceTreeInformationDTO Device
        {
            get => _device;
            set
            {
                if (Equals(value, _device)) return;
                _device = value;
                NotifyOfPropertyChange();
            }
        }

        public AssetManagementProcessorDTO Processor
        {
            get => _processor;
            set
            {
                if (Equals(value, _processor)) return;
                _processor = value;
                NotifyOfPropertyChange();
            }
        }

        public AssetManagementOSDTO OS
        {
            get => _os;
            set
            {
                if (Equals(value, _os)) return;
                _os = value;
                NotifyOfPropertyChange();
            }
        }

        public double RamMemory
        {
            get => _ramMemory;
            set
            {
                if (value.Equals(_ramMemory)) return;
                _ramMemory = value;
                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Each read creates a new BitmapImage from the resource link; none of the three image
        /// properties caches its instance.
        /// </summary>
        public BitmapImage OSImage
        {
            get => new BitmapImage(ResourceLinks.Igel);
        }

        public BitmapImage Arbeitsspeicher
        {
            get => new BitmapImage(ResourceLinks.RAM);
        }

        public BitmapImage Prozessor
        {
            get => new BitmapImage(ResourceLinks.CPU);
        }
    }
}
