/*
 * Edits one public network. On initialize it loads the network by id through the network service,
 * or starts a blank model for the given customer and site. The PublicNetwork setter moves a
 * PropertyChanged subscription from the old model to the new one, so Header follows the current
 * model's Name and NetworkID. Save sends the model to the service and keeps the shared network
 * list in step. It then rebuilds the model from the returned DTO and can reload the navigation
 * tree. Both IP window commands need a network that already has a positive I3D. Each command
 * resolves its view model from IoC, starts its initialization and shows it as a window.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using DevExpress.Mvvm;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Properties;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;
using Microsoft.VisualStudio.Threading;
using Zenvirix.Controls.Helper;
using CommonLocalizedStrings = DocuBoard.WPF.Resources.LocalizedStrings;
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork.Content
{
    using Caliburn.Micro;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using DocuBoard.WPF.Implementations;
    using Zenvirix.MVVM.Util.Interfaces;
    using Zenvirix.MVVM.Util.Util.Extensions;

    public class PublicNetworkSettingsViewModel : RiverViewModel<PublicNetworkSettingsInitParams>
    {
        private IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;
        private IAssetManagementNetworkService _networkService;
        private int? _publicNetworkI3D;
        private int _customerI3D;
        private int? _customerSiteI3D;
        private PublicNetworkTreeItemViewModel _treeItem;
        private List<AssetManagementPublicNetworkDTO> _publicNetworks;
        private List<SwitchPortDeviceModel> _devices;
        private PublicNetworkModel _publicNetwork;
        private bool _reloadTreeAfterSave;

        /// <summary>
        /// The window is opened at a fixed size with resizing turned off.
        /// </summary>
        public PublicNetworkSettingsViewModel(IMessageManager messageManager, IWindowManager windowManager,
          IAssetManagementNetworkService networkService)
          : base(messageManager, "PublicNetworkManagement",
              Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings.WithSize(1000, 1000, 1000, 1000).NoResize(), true)
        {
            this._messageManager = messageManager;
            this._windowManager = windowManager;
            this._networkService = networkService;
            this._publicNetworks = new List<AssetManagementPublicNetworkDTO>();
            this._devices = new List<SwitchPortDeviceModel>();
        }

        public override void InitCommands()
        {
            base.InitCommands();
            // Both commands share CanOpenIpViews, so neither IP window can open for an unsaved
            // network.
            this.OpenIpManagementCommand = (ICommand) new DevExpress.Mvvm.AsyncCommand(this.OpenIpManagement, this.CanOpenIpViews);
            this.OpenIpOverviewCommand = (ICommand) new DevExpress.Mvvm.AsyncCommand(this.OpenIpOverview, this.CanOpenIpViews);
        }

        public PublicNetworkModel PublicNetwork
        {
            get
            {
                return this._publicNetwork;
            }
            set
            {
                // The handler is detached from the old model first; otherwise a replaced model
                // would keep raising Header changes on this view model.
                if (this._publicNetwork != null)
                    this._publicNetwork.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.PublicNetworkOnPropertyChanged);
                this.Set<PublicNetworkModel>(ref this._publicNetwork, value, "PublicNetwork");
                if (this._publicNetwork != null)
                    this._publicNetwork.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.PublicNetworkOnPropertyChanged);
                // Header depends on the model instance itself, so it is refreshed on every
                // assignment, even a null one.
                this.NotifyOfPropertyChange(() => this.Header);
            }
        }

        private void PublicNetworkOnPropertyChanged(
          object sender,
          System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only Name and NetworkID feed Header, so other property changes are ignored.
            if (!(e.PropertyName == "Name") && !(e.PropertyName == "NetworkID"))
                return;
            this.NotifyOfPropertyChange<string>((System.Linq.Expressions.Expression<System.Func<string>>) (() => this.Header));
        }

        public string Header
        {
            get
            {
                string name = this.PublicNetwork?.Name;
                string networkId = this.PublicNetwork?.NetworkID;
                return $"{name} ({networkId})";
            }
        }

        /// <summary>
        /// When true, Save ends by awaiting the tree item's ReloadTree.
        /// </summary>
        public bool ReloadTreeAfterSave
        {
            get
            {
                return this._reloadTreeAfterSave;
            }
            set
            {
                this.Set<bool>(ref this._reloadTreeAfterSave, value, "ReloadTreeAfterSave");
            }
        }

        public ICommand OpenIpManagementCommand { get; set; }

        public ICommand OpenIpOverviewCommand { get; set; }
        
        protected override Task DoInitialize()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The init params must be copied into fields before LoadPublicNetwork, which reads the id,
        /// customer and site.
        /// </summary>
        protected override async Task DoInitialize(PublicNetworkSettingsInitParams param)
        {
            this._publicNetworkI3D = param.PublicNetworkI3D;
            this._customerI3D = param.CustomerI3D;
            this._customerSiteI3D = param.CustomerSiteI3D;
            this._treeItem = param.PublicNetworkTreeItemViewModel;
            this._publicNetworks = param.PublicNetworks;
            this._devices = param.Devices;
            
            await this.LoadPublicNetwork();
        }

        private async Task LoadPublicNetwork()
        {
        
            // A null id first sets a blank model for the customer and site. The query below still
            // runs, with id 0 from GetValueOrDefault, and its outcome replaces this model.
            if (_publicNetworkI3D == null)
            {
                this.PublicNetwork = new PublicNetworkModel(_customerI3D, _customerSiteI3D);
            }

            var result = await _networkService.GetPublicNetworksByFilter(new AssetManagementPublicNetworkFilter
            {
                I3Ds = _publicNetworkI3D.GetValueOrDefault().ObjectToList()
            });

            var publicNetwork = result.Data.FirstOrDefault();
            // With no match, the result is a blank model for the customer and site; otherwise the
            // returned DTO is wrapped.
            if (publicNetwork == null)
            {
                this.PublicNetwork = new PublicNetworkModel(_customerI3D, _customerSiteI3D);
            }
            else
            {
                this.PublicNetwork = new PublicNetworkModel(publicNetwork);
            }

        }

        protected override async Task Save()
        {
            // A positive I3D marks a stored network; its old entry is taken out of the shared list
            // so the saved DTO appended below takes its place rather than sitting next to it.
            if (this.PublicNetwork.I3D > 0)
            {
                _publicNetworks.Remove(_publicNetworks.FirstOrDefault(x => x.I3D == PublicNetwork.I3D));
            }

            var result =
                await _networkService.SaveOrUpdatePublicNetworksByFilter(this.PublicNetwork.ToDto().ObjectToList());

            // On error the message names the network and shows the service message. IsLoading is
            // reset, and the method returns before the list or the model is changed.
            if (result.IsError)
            {
                this._messageManager.ShowError(string.Format(Resources.LocalizedStrings.PublicNetworkSettingsViewModel_Save_Beim_Speichern_des_Öffentlichen_Netzwerks__2__ist_folgender_Fehler_aufgetreten__0__1_, System.Environment.NewLine, result.Message, this.PublicNetwork.Name),
                    CommonLocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.IsLoading = false;
                return;
            }

            // The model is rebuilt from the first returned DTO, so it picks up the I3D the service
            // returned, which CanOpenIpViews then checks.
            _publicNetworks.AddRange(result.Data);
            PublicNetwork = new PublicNetworkModel(result.Data.FirstOrDefault());

            this._messageManager.Show(string.Format(LocalizedStrings.PublicNetworkSettingsViewModel_Save_Das_öffentliche_Netzwerk__0__wurde_erfolgreich_gespeichert, PublicNetwork.Name), LocalizedStrings.VLanSettingsViewModel_SaveVLan_Speichern_erfolgreich_, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            
            if (this.ReloadTreeAfterSave)
            {
                await _treeItem.ReloadTree();
            }
        }

        /// <summary>
        /// A network needs a positive I3D, meaning it is stored, before its IPs can be managed or
        /// listed.
        /// </summary>
        private bool CanOpenIpViews()
        {
            return this.PublicNetwork != null && this.PublicNetwork.I3D > 0;
        }

        private Task OpenIpManagement()
        {
            // Initialize is started without awaiting, so the window is shown right away while
            // initialization is still running. The window receives the current model and the
            // device list that came with the init params.
            var viewModel = IoC.Get<PublicNetworkIpManagementViewModel>();
            viewModel.Initialize(new PublicNetworkIpManagementInitParams(this.PublicNetwork, _devices)).Forget();
            return this._windowManager.ShowRiverWindowAsync(viewModel);
        }

        private Task OpenIpOverview()
        {
            // Null for the IP list makes the overview fetch the IPs by I3D. The LowerIP and
            // UpperIP values of the current model become IPv4Address bounds for its range filter.
            var viewModel = IoC.Get<PublicNetworkIpOverviewViewModel>();
            viewModel.Initialize(new PublicNetworkIpOverviewInitParams(this.PublicNetwork.I3D, null, _devices, new IPv4Address(this.PublicNetwork.LowerIP), new IPv4Address(this.PublicNetwork.UpperIP))).Forget();
            return this._windowManager.ShowRiverWindowAsync(viewModel);
        }
    }
}
