/*
 * Builds the list of IP address rows for one VLAN, keeping only addresses inside an inclusive
 * range. Initialization takes the VLAN id, the public networks, the range bounds and optionally
 * the IP entries. When no entries are supplied, they are fetched from the network service by VLAN
 * id. GenerateIpModels then wraps each entry that falls in range as a VLanIPModel and appends it
 * to the bound IpModels collection. Only the overload taking VlanIpOverviewInitParams works; the
 * parameterless DoInitialize and Save throw NotSupportedException.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using Zenvirix.Controls.Helper;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Implementations;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content
{
    public class VLanIpOverviewViewModel : RiverViewModel<VlanIpOverviewInitParams>
    {
        /// <summary>
        /// Zero stands for no VLAN, and LoadIps then leaves _vLanIps as it is.
        /// </summary>
        private int _vlanI3D;
        private readonly IMessageManager _messagemanger;
        private readonly IAssetManagementNetworkService _networkService;
        /// <summary>
        /// Holds either the caller's entries or the service result, and starts as an empty list.
        /// </summary>
        private List<AssetManagementVLanIPDTO> _vLanIps;
        private ObservableCollection<VLanIPModel> _ipModels;
        private List<AssetManagementPublicNetworkDTO> _publicNetworks;

        public VLanIpOverviewViewModel(IMessageManager messageManager, IAssetManagementNetworkService networkService) :
          base(messageManager, Resources.LocalizedStrings.VLanIpOverviewViewModel_IpView_IP_Adressen, WindowSettings
            .WithSize(700, 450, 700, 450))
        {
          _messagemanger = messageManager;
          _networkService = networkService;
          _vLanIps = new List<AssetManagementVLanIPDTO>();
          IpModels = new ObservableCollection<VLanIPModel>();
        }

        public ObservableCollection<VLanIPModel>
          IpModels
        {
          get => _ipModels;
          set => Set(ref _ipModels, value);
        }

        protected override Task DoInitialize()
        {
            throw new System.NotSupportedException();
        }

        protected override async Task DoInitialize(VlanIpOverviewInitParams param)
        {
          _vlanI3D = param.VlanI3D;
          _publicNetworks = param.PublicNetworks;
            
          // A supplied non-empty list is used as is and no request is made; otherwise LoadIps
          // fetches the entries.
          if (param.VlanIps.EmptyIfNull().Any())
          {
            _vLanIps = param.VlanIps;
          }
          else
          {
            await LoadIps();
          }

          // Runs after the awaited load, so the range filter sees the fetched entries.
          GenerateIpModels(param.Lower, param.Upper);
        }
        
        private async Task LoadIps()
        {
          if (_vlanI3D == 0)
          {
            return;
          }
            
          // Asks for the entries of this one VLAN, with LoadAllInformation set, and replaces
          // _vLans with the returned Data.
          var ipResult = await _networkService.GetVLanIpsByFilter(new AssetManagementVLanIPFilter {VLanI3Ds = _vlanI3D.ObjectToList(), LoadAllInformation = true});
          _vLanIps = ipResult.Data;
        }
        
        private void GenerateIpModels(IPv4Address lower, IPv4Address upper)
        {
          if (!_vLanIps.EmptyIfNull().Any())
          {
            return;
          }

          foreach (var ipDto in _vLanIps)
          {
            var currentIp = new IPv4Address(ipDto.PrivateIPAddress);
            if (currentIp < lower || currentIp > upper)
            {
              continue;
            }
                
            var ipModel = new VLanIPModel(ipDto, _publicNetworks);
            ipModel.SetUnchanged();
            IpModels.Add(ipModel);
          }
        }

        protected override Task Save()
        {
            throw new System.NotSupportedException();
        }
    }
}
