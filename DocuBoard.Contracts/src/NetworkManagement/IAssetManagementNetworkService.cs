/*
 * Declares the same three operations for six network entity kinds: VLANs, VLAN IPs, switches,
 * network devices, public networks and public network IPs. Each lookup takes that kind's filter,
 * and each save-or-update takes a list and returns a list of the same DTO type. Each delete takes
 * the filter and returns a bare Result.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.NetworkManagement
{
    public interface IAssetManagementNetworkService
    {
        Task<Result<List<AssetManagementVLanDTO>>> GetVLansByFilter(AssetManagementVLanFilter filter);

        Task<Result<List<AssetManagementVLanDTO>>> SaveOrUpdateVLans(List<AssetManagementVLanDTO> listToSave);

        Task<Result> DeleteVLansByFilter(AssetManagementVLanFilter filter);

        Task<Result<List<AssetManagementVLanIPDTO>>> GetVLanIpsByFilter(AssetManagementVLanIPFilter filter);

        Task<Result<List<AssetManagementVLanIPDTO>>> SaveOrUpdateVLanIps(List<AssetManagementVLanIPDTO> listToSave);

        Task<Result> DeleteVLanIpsByFilter(AssetManagementVLanIPFilter filter);

        Task<Result<List<AssetManagementSwitchDTO>>> GetSwitchesByFilter(AssetManagementSwitchFilter filter);

        /// <summary>
        /// Despite the ByFilter in its name, this takes the list of switches to save, not a filter;
        /// the network-device and public-network save calls are named the same way.
        /// </summary>
        Task<Result<List<AssetManagementSwitchDTO>>> SaveOrUpdateSwitchesByFilter(List<AssetManagementSwitchDTO> listToSave);

        Task<Result> DeleteSwitchesByFilter(AssetManagementSwitchFilter filter);

        Task<Result<List<AssetManagementNetworkDeviceDTO>>> GetNetworkDevicesByFilter(AssetManagementNetworkDeviceFilter filter);

        Task<Result<List<AssetManagementNetworkDeviceDTO>>> SaveOrUpdateNetworkDevicesByFilter(List<AssetManagementNetworkDeviceDTO> listToSave);

        Task<Result> DeleteNetworkDevicesByFilter(AssetManagementNetworkDeviceFilter filter);

        Task<Result<List<AssetManagementPublicNetworkDTO>>> GetPublicNetworksByFilter(AssetManagementPublicNetworkFilter filter);

        Task<Result<List<AssetManagementPublicNetworkDTO>>> SaveOrUpdatePublicNetworksByFilter(List<AssetManagementPublicNetworkDTO> listToSave);

        Task<Result> DeletePublicNetworksByFilter(AssetManagementPublicNetworkFilter filter);

        /// <summary>
        /// The public network IP methods spell their names with the plural PublicNetworksIps, so
        /// search for that form.
        /// </summary>
        Task<Result<List<AssetManagementPublicNetworkIPDTO>>> GetPublicNetworksIpsByFilter(AssetManagementPublicNetworkIPFilter filter);

        Task<Result<List<AssetManagementPublicNetworkIPDTO>>> SaveOrUpdatePublicNetworksIps(List<AssetManagementPublicNetworkIPDTO> listToSave);

        Task<Result> DeletePublicNetworksIpsByFilter(AssetManagementPublicNetworkIPFilter filter);
    }
}
