/*
 * Shows one monitored network device. InitializeAsync copies a detail record into display
 * properties, builds the list of supported protocols, takes the rack images and slot height if
 * given, and loads the device's OID classes from the SNMP service. Both protocol selection and the
 * configuration-tab flag set by the view lead into LoadWebsite, which points the embedded web
 * control at the device only while that tab is open and an HTTP or HTTPS entry is selected. On
 * deactivation the rack images are saved, or the stored record is deleted, depending on which
 * images and slot height remain.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP.Webview;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.DataExplorer.SnmpDevices
{
    public class SnmpDeviceViewModel : Screen
    {
        private WebControlViewModel _webControlViewModel;
        private readonly IAssetManagementServerService _service;
        private readonly IAssetManagementSnmpService _snmpService;
        private ObservableCollection<AssetManagementSNMPOidClassDTO> _oiDs;
        private string[] _supportedProtocols;
        private bool _configurationTabIsOpen;
        private ImageSource _serverRackItemImage;
        private ImageSource _serverRackItemImageRear;
        private int _serverRackSlotheight;
        private ServerRackDeviceImageDTO _serverRackDeviceImage;
        private string _selectedProtocol;
        private string _loadingText;
        private bool _isLoading;

        public WebControlViewModel WebControlViewModel
        {
            get => _webControlViewModel;

            set => Set(ref _webControlViewModel, value);
        }

        public string LoadingText
        {
            get => _loadingText;
            set => Set(ref _loadingText, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        /// <summary>
        /// These detail properties have private setters that raise no change notification;
        /// InitializeAsync fills them.
        /// </summary>
        public AssetManagementSNMPDetailDTO SnmpDetail { get; private set; }

        public string Name { get; private set; }

        public string IPAddress { get; private set; }

        public string DeviceType { get; private set; }

        public string DeviceOID { get; private set; }

        public string Description { get; private set; }

        public string Location { get; private set; }

        public string SerialNumber { get; private set; }

        public bool IsDeviceImageInfoVisible { get; private set; }

        public string[] SupportedProtocols
        {
            get => _supportedProtocols;
            private set => Set(ref _supportedProtocols, value);
        }

        public ObservableCollection<AssetManagementSNMPOidClassDTO> OIDs
        {
            get => _oiDs;
            set => Set(ref _oiDs, value);
        }

        public string SelectedProtocol
        {
            get => _selectedProtocol;
            set
            {
                // LoadWebsite runs after Set, so it reads the new value; it runs on every
                // assignment, including one that repeats the current value.
                Set(ref _selectedProtocol, value);
                LoadWebsite();
            }
        }

        public bool ConfigurationTabIsOpen
        {
            get => _configurationTabIsOpen;
            set
            {
                // Stored without change notification; the view's tab handler writes true or false,
                // and LoadWebsite acts only on true.
                _configurationTabIsOpen = value;
                LoadWebsite();
            }
        }

        public ImageSource ServerRackItemImage
        {
            get => _serverRackItemImage;
            set => Set(ref _serverRackItemImage, value);
        }

        public ImageSource ServerRackItemImageRear
        {
            get => _serverRackItemImageRear;
            set => Set(ref _serverRackItemImageRear, value);
        }

        public int ServerRackItemSlotHeight
        {
            get => _serverRackSlotheight;
            set => Set(ref _serverRackSlotheight, value);
        }

        public ServerRackDeviceImageDTO ServerRackDeviceImage
        {
            get => _serverRackDeviceImage;
            set => Set(ref _serverRackDeviceImage, value);
        }

        public SnmpDeviceViewModel(IAssetManagementServerService service, IAssetManagementSnmpService snmpService)
        {
            _service = service;
            _snmpService = snmpService;

            // Created in the constructor, so LoadWebsite can call it even before InitializeAsync
            // has run.
            WebControlViewModel = new WebControlViewModel();
        }

        private void LoadWebsite()
        {
            // Nothing loads while another tab is shown; opening the configuration tab later
            // re-enters here through the ConfigurationTabIsOpen setter.
            if(ConfigurationTabIsOpen == false)
            {
                return;
            }

            // Only the two localized web protocol entries trigger a load, never SNMP, SSH or
            // Telnet. Forget starts the load without awaiting it, so the calling setter returns at
            // once.
            if(SelectedProtocol == LocalizedStrings.SnmpDeviceView_Http || SelectedProtocol == LocalizedStrings.SnmpDeviceView_Https)
            {
                WebControlViewModel.LoadWebsite(IPAddress, SelectedProtocol).Forget();
            }
        }

        public async Task InitializeAsync(AssetManagementSNMPDetailDTO snmpDetail, ServerRackDeviceImageDTO serverRackDeviceImage, bool visibleImageInfo = false)
        {
            // IsLoading is set back to false only at the end, after the OID request has returned.
            IsLoading = true;
            LoadingText = LocalizedStrings.LadeDaten;

            SnmpDetail = snmpDetail;

            IsDeviceImageInfoVisible = visibleImageInfo;

            // With no stored image, a new DTO holding only this device's I3D is created, so a
            // later save in OnDeactivateAsync is tied to the device; the delete branch there only
            // acts on a record whose I3D is non-zero.
            if (serverRackDeviceImage != null)
            {
                ServerRackDeviceImage = serverRackDeviceImage;
                ServerRackItemSlotHeight = ServerRackDeviceImage.SlotHeight;
                ServerRackItemImage = ImageHelper.ByteToImageSource(ServerRackDeviceImage.Image);
                ServerRackItemImageRear = ImageHelper.ByteToImageSource(ServerRackDeviceImage.ImageRear);
            }
            else
            {
                ServerRackDeviceImage = new ServerRackDeviceImageDTO { SnmpI3d = SnmpDetail.I3D };
            }


            // A non-blank custom name wins; otherwise the device name is used, passed through
            // Substitute with the missing-permission constant, like every field below except
            // SerialNumber.
            Name = string.IsNullOrWhiteSpace(snmpDetail.CustomDeviceName) ? snmpDetail.DeviceName.Substitute(DocuBoard.Common.Constants.MissingPermission) :
                snmpDetail.CustomDeviceName;
            SerialNumber = snmpDetail.SerialNumber;

            IPAddress = snmpDetail.IPAddress.Substitute(DocuBoard.Common.Constants.MissingPermission);
            DeviceType = snmpDetail.DeviceType.Substitute(DocuBoard.Common.Constants.MissingPermission);
            // A non-blank custom type replaces the reported device type.
            if(string.IsNullOrWhiteSpace(snmpDetail.CustomDeviceType) == false)
            {
                DeviceType = snmpDetail.CustomDeviceType.Substitute(DocuBoard.Common.Constants.MissingPermission);
            }

            DeviceOID = snmpDetail.DeviceOID.Substitute(DocuBoard.Common.Constants.MissingPermission);

            Description = snmpDetail.Description.Substitute(DocuBoard.Common.Constants.MissingPermission);
            Location = snmpDetail.Location.Substitute(DocuBoard.Common.Constants.MissingPermission);

            // Order is fixed as HTTP, HTTPS, SNMP, SSH, Telnet, and the first entry becomes the
            // default selection; for example, a device with only SNMP and SSH enabled starts on
            // SNMP and no page loads.
            var protocolList = new List<string>();

            if (snmpDetail.IsHTTPSupported)
            {
                protocolList.Add(LocalizedStrings.SnmpDeviceView_Http);
            }

            if (snmpDetail.IsHttpsSupported)
            {
                protocolList.Add(LocalizedStrings.SnmpDeviceView_Https);
            }

            if (snmpDetail.IsSNMPEnabled)
            {
                protocolList.Add("SNMP");
            }

            if (snmpDetail.IsSSHEnabled)
            {
                protocolList.Add("SSH");
            }

            if (snmpDetail.IsTelnetEnabled)
            {
                protocolList.Add("Telnet");
            }

            SupportedProtocols = protocolList.ToArray();
            // Assigned after IPAddress is set, because this setter calls LoadWebsite, which needs
            // the address. With no supported protocols, FirstOrDefault gives null and nothing
            // loads.
            SelectedProtocol = SupportedProtocols.FirstOrDefault();

            // Uses CancellationToken.None, so closing the screen does not cancel this request.
            var snmpResult = await _snmpService.GetAllAssetManagementSnmpOidClassBySnmpDetailId(snmpDetail.I3D, CancellationToken.None);

            // A new collection replaces the bound one through Set, so the view gets a single
            // property change rather than item-by-item updates.
            OIDs = new ObservableCollection<AssetManagementSNMPOidClassDTO>(snmpResult.Data.EmptyIfNull().ToArray());

            IsLoading = false;
        }

        protected override async Task OnDeactivateAsync(bool close, CancellationToken token)
        {
            //remove or save image 
            if (ServerRackItemImage is not null && ServerRackItemImageRear is not null && ServerRackItemSlotHeight > 0)
            {
                // A save needs both images and a slot height above zero. A BitmapImage goes
                // through ImageToByte; any other ImageSource is encoded as PNG.
                if (ServerRackItemImage is BitmapImage imageFront)
                {
                    ServerRackDeviceImage.Image = ImageHelper.ImageToByte(imageFront);
                }
                else
                {
                    ServerRackDeviceImage.Image = ImageHelper.ImageSourceToBytes(new PngBitmapEncoder(), ServerRackItemImage);
                }
                if (ServerRackItemImageRear is BitmapImage imageRear)
                {
                    ServerRackDeviceImage.ImageRear = ImageHelper.ImageToByte(imageRear);
                }
                else
                {
                    ServerRackDeviceImage.ImageRear = ImageHelper.ImageSourceToBytes(new PngBitmapEncoder(), ServerRackItemImageRear);
                }

                ServerRackDeviceImage.SlotHeight = ServerRackItemSlotHeight;
                // The DTO is sent as a one-item list to the rack service resolved from the IoC
                // container.
                await IoC.Get<IServerRackService>().SaveOrUpdateServerRackDeviceImages(ServerRackDeviceImage.ObjectToList());
            }
            else if ((ServerRackItemImage == null && ServerRackItemSlotHeight == 0) || (ServerRackItemImageRear == null && ServerRackItemSlotHeight == 0))
            {
                // Deletion happens only when the slot height is 0 and at least one image is
                // missing, and only for a stored record. Other combinations change nothing: for
                // example, a front image with no rear image and a height of 2 is neither saved nor
                // deleted.
                if (ServerRackDeviceImage.I3D != 0)
                {
                    await IoC.Get<IServerRackService>().DeleteServerRackDeviceImages(ServerRackDeviceImage.I3D.ObjectToList());
                }
            }

            // Base deactivation runs last, after any save or delete has completed.
            await base.OnDeactivateAsync(close, token);
        }
    }
}
