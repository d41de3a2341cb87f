/*
 * Builds a read-only list of IP models for one public network, limited to an inclusive address
 * range. DoInitialize first takes the network id and devices from the init params. It then uses
 * the supplied IP DTOs, or fetches them from the network service when none were supplied. Finally
 * GenerateIpModels turns each in-range DTO into a PublicNetworkIPModel and adds it to IpModels.
 * The parameterless initialize and Save throw, so the view model has to be initialized with
 * parameters and cannot save.
 */
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;
using Zenvirix.Controls.Helper;
using Zenvirix.MVVM.Util.Interfaces;
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork.Content
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using DocuBoard.WPF.Implementations;
    using Zenvirix.MVVM.Util.Util.Extensions;

    public class PublicNetworkIpOverviewViewModel : RiverViewModel<PublicNetworkIpOverviewInitParams>
    {
        private ObservableCollection<PublicNetworkIPModel> _ipModels;
        private int _publicNetworkI3D;
        private List<SwitchPortDeviceModel> _devices;
        private List<AssetManagementPublicNetworkIPDTO> _publicNetworkIps;
        private List<CustomerPreviewDTO> _inventoriedCustomers;
        private readonly IAssetManagementNetworkService _networkService;

        public PublicNetworkIpOverviewViewModel(
          IMessageManager messageManager,
          IAssetManagementNetworkService networkService)
          : base(messageManager, "PublicNetworkIpOverviewViewModel",
              Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings.WithSize(700, 450, 700, 450), true)
        {
            _networkService = networkService;

            // Every list starts empty, so GenerateIpModels can run without a null check when no
            // IPs arrive.
            this._devices = new List<SwitchPortDeviceModel>();
            this._publicNetworkIps = new List<AssetManagementPublicNetworkIPDTO>();
            this._inventoriedCustomers = new List<CustomerPreviewDTO>();
            // IpModels is created here and later only appended to, so the bound view keeps the
            // same collection instance.
            this.IpModels = new ObservableCollection<PublicNetworkIPModel>();
        }

        public ObservableCollection<PublicNetworkIPModel> IpModels
        {
            get
            {
                return this._ipModels;
            }
            set
            {
                this.Set<ObservableCollection<PublicNetworkIPModel>>(ref this._ipModels, value, "IpModels");
            }
        }

        protected override async Task DoInitialize(PublicNetworkIpOverviewInitParams param)
        {
            this._publicNetworkI3D = param.PublicNetworkI3D;
            this._devices = param.Devices;

            // EmptyIfNull treats a null list like an empty one, so both cases go to the service
            // load.
            if (param.NetworkIps.EmptyIfNull().Any())
            {
                this._publicNetworkIps = param.NetworkIps;
            }
            else
            {
                await this.LoadIps();
            }

            this.GenerateIpModels(param.Lower, param.Upper);
        }

        private async Task LoadIps()
        {
            // An id of 0 means there is no stored network to query, so the empty list from the
            // constructor stays in place and no models are built.
            if (_publicNetworkI3D == 0)
                return;
            var result = await _networkService.GetPublicNetworksIpsByFilter(new AssetManagementPublicNetworkIPFilter()
            {
                PublicNetworkI3Ds = this._publicNetworkI3D.ObjectToList(),
                LoadAllInformation = true
            });

            // result.Data replaces the list as it is, and GenerateIpModels guards against it being
            // null or empty.
            this._publicNetworkIps = result.Data;
        }

        private void GenerateIpModels(IPv4Address lower, IPv4Address upper)
        {
            if (!_publicNetworkIps.EmptyIfNull().Any()) return;

            foreach (var ip in _publicNetworkIps)
            {
                IPv4Address address = new IPv4Address(ip.IPAddress);

                if (!(address < lower) && !(address > upper))
                {
                    PublicNetworkIPModel ipModel =
                        new PublicNetworkIPModel(_publicNetworkI3D, ip.IPAddress, this._devices);
                    // Each model is marked unchanged right after construction, before it is added
                    // to the bound collection.
                    ipModel.SetUnchanged();
                    this.IpModels.Add(ipModel);
                }
            }
        }

        /// <summary>
        /// Only the parameterized DoInitialize is supported.
        /// </summary>
        protected override Task DoInitialize()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Saving is not supported by this view model.
        /// </summary>
        protected override Task Save()
        {
            throw new System.NotSupportedException();
        }
    }
}
