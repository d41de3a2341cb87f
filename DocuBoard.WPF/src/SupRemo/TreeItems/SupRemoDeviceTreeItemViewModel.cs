using System;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using DocuBoard.WPF.Helpers;

namespace DocuBoard.WPF.Views.SupRemo.TreeItems
{
    /// <summary>
    /// Tree node for one asset-management device with its remote-support record. Initialize must be
    /// called first, because it sets Device, which LoadData, SetPassword and DisplayText read.
    /// LoadData fetches the record from ISupRemoService; SetPassword, SetUninstall and SetRepair
    /// change it locally. After each change, RefreshImage swaps the node icon to show the record's
    /// state.
    /// </summary>
    public class SupRemoDeviceTreeItemViewModel : TreeItemViewModel
    {
        private readonly ISupRemoService _supRemoService;

        private SupRemoInformationDTO _supRemoInformation;

        public SupRemoDeviceTreeItemViewModel(IEventAggregator eventAggregator, ISupRemoService supRemoService) : base(eventAggregator)
        {
            _supRemoService = supRemoService;
        }

        /// <summary>
        /// Sets the device icon from the device class; any class other than Linux or Mac gets the
        /// Windows image.
        /// </summary>
        public void Initialize(Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO device)
        {
            Device = device;
            switch (device.DeviceClass)
            {
                case CustomDeviceClass.Linux:
                    Image = new System.Windows.Media.Imaging.BitmapImage(Resources.ResourceLinks.Linux);
                    break;
                case CustomDeviceClass.Mac:
                    Image = new System.Windows.Media.Imaging.BitmapImage(Resources.ResourceLinks.Mac);
                    break;
                default:
                    Image = new System.Windows.Media.Imaging.BitmapImage(Resources.ResourceLinks.Windows);
                    break;
            }
        }

        public override async Task LoadData()
        {
            // Requests records filtered to this device's I3D only and takes the first; when none
            // is returned, SupRemoInformation becomes null and the device icon from Initialize
            // stays.
            var result = await _supRemoService.GetSupRemoInformation(new Bradefen.Interfaces.SupRemo.SupRemoInformationFilter { DeviceI3Ds = Device.I3D.ObjectToList() });
            SupRemoInformation = result.Data.FirstOrDefault();

            if (SupRemoInformation == null)
                return;

            RefreshImage();
        }

        /// <summary>
        /// With no loaded record, a new one is built for this device; it is marked installed only
        /// for Mac and Linux devices, and CustomerI3D falls back to 0 when the device has none.
        /// </summary>
        public void SetPassword(string ownPassword = null)
        {
            if(SupRemoInformation == null)
            {
                SupRemoInformation = new SupRemoInformationDTO
                {
                    DeviceI3D = Device.I3D,
                    CustomerI3D = Device.CustomerI3D.GetValueOrDefault(),
                    Installed = Device.DeviceClass == CustomDeviceClass.Mac || Device.DeviceClass == CustomDeviceClass.Linux
                };
            }

            // A null argument gives a random 24-character password from PasswordHelper; any other
            // value, including an empty string, is used as it is.
            SupRemoInformation.RemotePassword = ownPassword ?? PasswordHelper.CreateRandomPassword(24);
            // Changing a member of the DTO does not go through the Set call in the property
            // setter, so the change notice is raised by hand here.
            NotifyOfPropertyChange(() => SupRemoInformation);
            RefreshImage();
        }

        public SupRemoInformationDTO SupRemoInformation
        {
            get => _supRemoInformation; set => Set(ref _supRemoInformation, value);
        }

        public Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO Device { get; set; }

        /// <summary>
        /// True only for Linux and Mac devices, and false while Device is null.
        /// </summary>
        public bool CanEditSupRemoInforation => Device?.DeviceClass == CustomDeviceClass.Linux
                                                ||  Device?.DeviceClass == CustomDeviceClass.Mac;

        /// <summary>
        /// Does nothing when no record was loaded or created, so a device without a record cannot
        /// be flagged.
        /// </summary>
        public void SetUninstall()
		{
            if (SupRemoInformation == null)
                return;

            SupRemoInformation.SetForUninstallation = true;
            RefreshImage();
        }

        public void SetRepair()
        {
            if (SupRemoInformation == null)
                return;

            SupRemoInformation.SetForRepair = true;
            RefreshImage();
        }

        /// <summary>
        /// Expects SupRemoInformation to be non-null; every caller checks this first. The icon
        /// shown follows a fixed order: uninstall, then repair, then installed or grey, so a record
        /// flagged for both uninstall and repair shows the uninstall image.
        /// </summary>
        private void RefreshImage()
        {
            if (SupRemoInformation.SetForUninstallation.GetValueOrDefault())
			{
                Image = new System.Windows.Media.Imaging.BitmapImage(Resources.ResourceLinks.SupRemoLogoUninstallImage);
            }
            else if (SupRemoInformation.SetForRepair.GetValueOrDefault())
            {
                Image = new System.Windows.Media.Imaging.BitmapImage(Resources.ResourceLinks.SupRemoLogoRepairImage);
            }
            else
            {
                Image = SupRemoInformation.Installed ? new System.Windows.Media.Imaging.BitmapImage(Resources.ResourceLinks.SupRemoLogoImage) :
                    new System.Windows.Media.Imaging.BitmapImage(Resources.ResourceLinks.SupRemoIconGrey);
            }
        }

        public override string DisplayText => Device?.ShortName;
    }
}
