/*
 * Dialog view model that assigns one of a customer's sites to a single network item: a public
 * network, network device, switch or VLAN. The caller picks an Initialize overload to set the
 * customer and the item. Activation then loads that customer's sites next to a fixed key-0 entry
 * meaning "no site". Save handles the first non-null item model; a stored item (I3D > 0) is
 * reloaded in full from the network service, its site is set or cleared, and it is saved back,
 * while an unsaved item only gets the site on its model and sets ReloadTreeAfterSave. Save always
 * ends by closing with true, even after an error message; abort closes with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.NetworkDevice;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Dialogs
{
    /// <summary>
    /// Derives from Caliburn.Micro Screen, so OnActivateAsync runs the site load and TryCloseAsync
    /// hands the dialog result to the conductor that opened it.
    /// </summary>
    public class NetworkManagementSiteSelectionViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly ICustomerSiteService _customerSiteService;
        private readonly IAssetManagementNetworkService _networkService;
        /// <summary>
        /// Maps site I3D to display name; sites are written by key, so loading the same site twice
        /// overwrites its entry instead of throwing.
        /// </summary>
        private Dictionary<int?, string> _siteI3DsWithNames;
        /// <summary>
        /// Set only by the Initialize overloads; if none is called it stays 0 and LoadSites filters
        /// for customer 0.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// Null until the user picks an entry; key 0 stands for "no site" and becomes a null
        /// CustomerSiteI3D when a stored item is saved.
        /// </summary>
        private int? _selectedSite;
        /// <summary>
        /// Only one of these four models is meant to be set; Save checks public network, network
        /// device, switch, then VLAN, and handles only the first non-null one.
        /// </summary>
        private NetworkDeviceModel _networkDeviceModel;
        private PublicNetworkModel _publicNetworkModel;
        private SwitchModel _switchModel;
        private VLanModel _vLanModel;
        /// <summary>
        /// Read by the caller after the dialog closes; set true only in the branches for items with
        /// I3D &lt;= 0, which are not sent to the service here.
        /// </summary>
        private bool _reloadTreeAfterSave;
        /// <summary>
        /// WaitContent and IsLoading are raised at the start of Save and IsLoading is cleared just
        /// before the close.
        /// </summary>
        private string _waitContent;
        private bool _isLoading;
        private ICommand _abortCommand;
        private ICommand _saveCommand;

        public NetworkManagementSiteSelectionViewModel(IMessageManager messageManager, 
            ICustomerSiteService customerSiteService, 
            IAssetManagementNetworkService networkService)
        {
            _messageManager = messageManager;
            _customerSiteService = customerSiteService;
            _networkService = networkService;

            // No item is set until an Initialize overload runs, so Save does nothing but close if
            // none was called.
            PublicNetworkModel = null;
            NetworkDeviceModel = null;
            SwitchModel = null;
            VLanModel = null;
            ReloadTreeAfterSave = false;
            IsLoading = false;

            // The key-0 entry is added before any loading, so "no site" stays selectable even when
            // LoadSites fails.
            SiteI3DsWithNames = new Dictionary<int?, string>();
            SiteI3DsWithNames[0] = LocalizedStrings.DeviceCustomerSiteSelectionViewModel_DeviceCustomerSiteSelectionViewModel_KeinemStandortZuweisen;

            // Runs after the services are assigned, since the Save and Abort methods the commands
            // wrap use them.
            InitCommands();
        }

        #region properties

        public Dictionary<int?, string> SiteI3DsWithNames
        {
            get => _siteI3DsWithNames;
            set => Set(ref _siteI3DsWithNames, value);
        }

        public int? SelectedSite
        {
            get => _selectedSite;
            set => Set(ref _selectedSite, value);
        }

        public NetworkDeviceModel NetworkDeviceModel
        {
            get => _networkDeviceModel;
            set => Set(ref _networkDeviceModel, value);
        }

        public PublicNetworkModel PublicNetworkModel
        {
            get => _publicNetworkModel;
            set => Set(ref _publicNetworkModel, value);
        }

        public SwitchModel SwitchModel
        {
            get => _switchModel;
            set => Set(ref _switchModel, value);
        }

        public VLanModel VLanModel
        {
            get => _vLanModel;
            set => Set(ref _vLanModel, value);
        }

        public bool ReloadTreeAfterSave
        {
            get => _reloadTreeAfterSave;
            set => Set(ref _reloadTreeAfterSave, value);
        }

        public string WaitContent
        {
            get => _waitContent;
            set => Set(ref _waitContent, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public ICommand AbortCommand
        {
            get => _abortCommand;
            set => Set(ref _abortCommand, value);
        }

        public ICommand SaveCommand
        {
            get => _saveCommand;
            set => Set(ref _saveCommand, value);
        }

        #endregion

        /// <summary>
        /// Each overload records the customer and one item and returns this for chaining; none
        /// clears the other models, so two calls on one instance leave both set and Save picks by
        /// its fixed order.
        /// </summary>
        public NetworkManagementSiteSelectionViewModel Initialize(int customerI3D, PublicNetworkModel publicNetwork)
        {
            _customerI3D = customerI3D;
            PublicNetworkModel = publicNetwork;
            
            return this;
        }

        public NetworkManagementSiteSelectionViewModel Initialize(int customerI3D, NetworkDeviceModel networkDevice)
        {
            _customerI3D = customerI3D;
            NetworkDeviceModel = networkDevice;

            return this;
        }

        public NetworkManagementSiteSelectionViewModel Initialize(int customerI3D, SwitchModel switchModel)
        {
            _customerI3D = customerI3D;
            SwitchModel = switchModel;

            return this;
        }

        public NetworkManagementSiteSelectionViewModel Initialize(int customerI3D, VLanModel vLanModel)
        {
            _customerI3D = customerI3D;
            VLanModel = vLanModel;

            return this;
        }

        private void InitCommands()
        {
            // Save is enabled only while CanSave finds a selected site; Abort has no condition.
            SaveCommand = new AsyncCommand(Save, CanSave);
            AbortCommand = new AsyncCommand(Abort);
        }

        /// <summary>
        /// Runs on every activation; entries are written by key, so a repeated activation refreshes
        /// names without duplicating them. The cancellation token is not passed on.
        /// </summary>
        protected override async Task OnActivateAsync(CancellationToken cancellationToken)
        {
            await LoadSites();
        }

        /// <summary>
        /// Queries the sites of the single customer from Initialize; on an error result it shows
        /// the message and the dictionary keeps only what it already had.
        /// </summary>
        private async Task LoadSites()
        {
            var filter = new CustomerSiteFilter
            {
                CustomerI3Ds = _customerI3D.ObjectToList()
            };
            
            var sitesResult = await _customerSiteService.GetCustomerSites(filter);

            if (sitesResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.BeimLadenDerStandorteIstFolgenderFehlerAufgetreten01, Environment.NewLine, sitesResult.Message), LocalizedStrings.Allgemein_Fehlermeldung, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            
            // Keys are the site I3Ds, so the key the user selects is the value later written as
            // CustomerSiteI3D.
            sitesResult.Data.ForEach(x => SiteI3DsWithNames[x.I3D] = x.Name);
        }

        /// <summary>
        /// Fetches one public network with LoadAllInformation set; returns null after showing a
        /// message on error, and also null when no record matches, which callers treat as "stop
        /// without saving".
        /// </summary>
        private async Task<AssetManagementPublicNetworkDTO> LoadPublicNetwork(int i3d)
        {
            var networkFilter = new AssetManagementPublicNetworkFilter()
            {
                I3Ds = i3d.ObjectToList(),
                LoadAllInformation = true
            };
            var networksResult = await _networkService.GetPublicNetworksByFilter(networkFilter);
            
            if (networksResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.BeimLadenDerNetzwerkeIstFolgenderFehlerAufgetreten01, Environment.NewLine, networksResult.Message), LocalizedStrings.Allgemein_Fehlermeldung, MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }
            
            return networksResult.Data.FirstOrDefault();
        }

        /// <summary>
        /// Same pattern for a network device: full information for one I3D, null on error or no
        /// match.
        /// </summary>
        private async Task<AssetManagementNetworkDeviceDTO> LoadNetworkDevice(int i3d)
        {
            var networkFilter = new AssetManagementNetworkDeviceFilter()
            {
                I3Ds = i3d.ObjectToList(),
                LoadAllInformation = true
            };
            var networksResult = await _networkService.GetNetworkDevicesByFilter(networkFilter);
            
            if (networksResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.BeimLadenDerNetzwerkeIstFolgenderFehlerAufgetreten01, Environment.NewLine, networksResult.Message), LocalizedStrings.Allgemein_Fehlermeldung, MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }
            
            return networksResult.Data.FirstOrDefault();
        }

        /// <summary>
        /// Same pattern for a switch.
        /// </summary>
        private async Task<AssetManagementSwitchDTO> LoadSwitch(int i3d)
        {
            var networkFilter = new AssetManagementSwitchFilter()
            {
                I3Ds = i3d.ObjectToList(),
                LoadAllInformation = true
            };
            var networksResult = await _networkService.GetSwitchesByFilter(networkFilter);
            
            if (networksResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.BeimLadenDerNetzwerkeIstFolgenderFehlerAufgetreten01, Environment.NewLine, networksResult.Message), LocalizedStrings.Allgemein_Fehlermeldung, MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }
            
            return networksResult.Data.FirstOrDefault();
        }

        /// <summary>
        /// Same pattern for a VLAN.
        /// </summary>
        private async Task<AssetManagementVLanDTO> LoadVlan(int i3d)
        {
            var networkFilter = new AssetManagementVLanFilter()
            {
                I3Ds = i3d.ObjectToList(),
                LoadAllInformation = true
            };
            var networksResult = await _networkService.GetVLansByFilter(networkFilter);
            
            if (networksResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.BeimLadenDerNetzwerkeIstFolgenderFehlerAufgetreten01, Environment.NewLine, networksResult.Message), LocalizedStrings.Allgemein_Fehlermeldung, MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }
            
            return networksResult.Data.FirstOrDefault();
        }

        private async Task Abort()
        {
            // Closes with false without touching any model or service.
            await TryCloseAsync(false);
        }

        private bool CanSave()
        {
            // Any selected key qualifies, including 0, so choosing "no site" is a valid save.
            return SelectedSite != null;
        }

        /// <summary>
        /// Stored items are saved through the service; unsaved ones are only changed in memory for
        /// the caller to handle.
        /// </summary>
        private async Task Save()
        {
            WaitContent = LocalizedStrings.CustomerDeviceManagementViewModel_Save_NetzwerkinformationenWerdenGespeichert;
            IsLoading = true;

            // Fixed priority: if PublicNetworkModel is set, any other model set alongside it is
            // ignored.
            if (PublicNetworkModel != null)
                await SavePublicNetwork();
            else if (NetworkDeviceModel != null)
                await SaveNetworkDevice();
            else if (SwitchModel != null)
                await SaveSwitch();
            else if (VLanModel != null)
                await SaveVlan();

            // Each Save* method returns early on a load or save error, so this point is reached
            // and the dialog closes with true in those cases too.
            IsLoading = false;
            await TryCloseAsync(true);
        }

        private async Task SavePublicNetwork()
        {
            // I3D > 0 marks an item already stored; the freshly loaded DTO is what gets sent, not
            // the in-memory model.
            if (PublicNetworkModel.I3D > 0)
            {
                var network = await LoadPublicNetwork(PublicNetworkModel.I3D);

                // Null covers both a failed load (message already shown) and a missing record;
                // nothing is saved and the model is left unchanged.
                if (network == null)
                    return;

                // Example: SelectedSite 0 stores null, SelectedSite 17 stores 17.
                if (SelectedSite == 0)
                    network.CustomerSiteI3D = null;
                else
                    network.CustomerSiteI3D = SelectedSite;

                // The service takes a list, so the single DTO is passed as a one-element list.
                var saveResult = await _networkService.SaveOrUpdatePublicNetworksByFilter(network.ObjectToList());
            
                if (saveResult.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.BeimSpeichernDesNetzwerksIstFolgenderFehlerAufgetrete01, Environment.NewLine, saveResult.Message), LocalizedStrings.Allgemein_Fehlermeldung, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Reached only after a successful save; the model gets SelectedSite unconverted,
                // so for "no site" it holds 0 while the stored record holds null.
                PublicNetworkModel.CustomerSiteI3D = SelectedSite;
            }
            else
            {
                // Unsaved item: nothing goes to the service, and 0 is written as is rather than
                // converted to null.
                PublicNetworkModel.CustomerSiteI3D = SelectedSite;
                ReloadTreeAfterSave = true;
            }
        }

        /// <summary>
        /// Same two-branch flow as SavePublicNetwork, applied to NetworkDeviceModel.
        /// </summary>
        private async Task SaveNetworkDevice()
        {
            if (NetworkDeviceModel.I3D > 0)
            {
                var networkDevice = await LoadNetworkDevice(NetworkDeviceModel.I3D);

                if (networkDevice == null)
                    return;

                // Same mapping: 0 clears the site, any other key is stored as the site I3D.
                if (SelectedSite == 0)
                    networkDevice.CustomerSiteI3D = null;
                else
                    networkDevice.CustomerSiteI3D = SelectedSite;

                var saveResult =
                    await _networkService.SaveOrUpdateNetworkDevicesByFilter(networkDevice.ObjectToList());

                if (saveResult.IsError)
                {
                    _messageManager.ShowError(
                        string.Format(LocalizedStrings.BeimSpeichernDesNetzwerksIstFolgenderFehlerAufgetrete01,
                            Environment.NewLine, saveResult.Message), LocalizedStrings.Allgemein_Fehlermeldung,
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                    // On failure the model keeps its old site, though Save still closes with true.
                    return;
                }

                // Updated only after the service accepted the change.
                NetworkDeviceModel.CustomerSiteI3D = SelectedSite;
            }
            else
            {
                // Not yet stored: the model alone carries the new site and the caller is told to
                // reload the tree.
                NetworkDeviceModel.CustomerSiteI3D = SelectedSite;
                ReloadTreeAfterSave = true;
            }
        }

        /// <summary>
        /// Same two-branch flow, applied to SwitchModel.
        /// </summary>
        private async Task SaveSwitch()
        {
            if (SwitchModel.I3D > 0)
            {
                var switchDevice = await LoadSwitch(SwitchModel.I3D);

                // Stops when the switch could not be loaded or was not found.
                if (switchDevice == null)
                    return;

                if (SelectedSite == 0)
                    switchDevice.CustomerSiteI3D = null;
                else
                    switchDevice.CustomerSiteI3D = SelectedSite;

                // Sends the reloaded switch with only its site changed.
                var saveResult = await _networkService.SaveOrUpdateSwitchesByFilter(switchDevice.ObjectToList());

                if (saveResult.IsError)
                {
                    _messageManager.ShowError(
                        string.Format(LocalizedStrings.BeimSpeichernDesNetzwerksIstFolgenderFehlerAufgetrete01,
                            Environment.NewLine, saveResult.Message), LocalizedStrings.Allgemein_Fehlermeldung,
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // As for the other items, 0 stays 0 on the model here.
                SwitchModel.CustomerSiteI3D = SelectedSite;
            }
            else
            {
                // Unsaved switch: the site is kept on the model and ReloadTreeAfterSave is set.
                SwitchModel.CustomerSiteI3D = SelectedSite;
                ReloadTreeAfterSave = true;
            }
        }

        /// <summary>
        /// Same two-branch flow, applied to VLanModel.
        /// </summary>
        private async Task SaveVlan()
        {
            if (VLanModel.I3D > 0)
            {
                var vLan = await LoadVlan(VLanModel.I3D);

                if (vLan == null)
                    return;

                // 0 becomes null on the stored VLan; other keys are taken as the site I3D.
                if (SelectedSite == 0)
                    vLan.CustomerSiteI3D = null;
                else
                    vLan.CustomerSiteI3D = SelectedSite;

                // VLans go through SaveOrUpdateVLans, again as a one-element list.
                var saveResult = await _networkService.SaveOrUpdateVLans(vLan.ObjectToList());

                if (saveResult.IsError)
                {
                    _messageManager.ShowError(
                        string.Format(LocalizedStrings.BeimSpeichernDesNetzwerksIstFolgenderFehlerAufgetrete01,
                            Environment.NewLine, saveResult.Message), LocalizedStrings.Allgemein_Fehlermeldung,
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Reached only when the save succeeded.
                VLanModel.CustomerSiteI3D = SelectedSite;
            }
            else
            {
                // Unsaved VLan: only the model changes and the tree reload is requested.
                VLanModel.CustomerSiteI3D = SelectedSite;
                ReloadTreeAfterSave = true;
            }
        }
    }
}
