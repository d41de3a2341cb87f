using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    /// <summary>
    /// The calls of the SupRemo, external helpdesk, Active Directory domain, Twinverify, activity feed and network management services.
    /// </summary>
    public partial interface IBradefenRestService
    {
        Task<Response<SupRemoInformationDTO>> SaveOrUpdateSupRemoInformation(Request<List<SupRemoInformationDTO>> request);
        Task<Response> DeleteSupRemoInformation(Request<global::Bradefen.Interfaces.SupRemo.SupRemoInformationFilter> request);
        Task<Response<SupRemoTokenAuthResponse>> GetSupRemoConnectionToken(Request<int> request);
        Task<Response<SupRemoSettingsDTO>> SaveOrUpdateSupRemoSettings(Request<SupRemoSettingsDTO> request);
        Task<Response> DeleteSupRemoSettings(Request<global::Bradefen.Interfaces.SupRemo.SupRemoSettingsFilter> request);
        Task<Response> SaveOrUpdateSupremoPersonalData(Request<SupremoPersonalDataDTO> request);
        Task<Response<SupremoPersonalDataDTO>> GetSupremoPersonalData(Request request);
        Task<Response<SupremoTimeLineDTO>> GetSupRemoInformationTimeLine(Request<global::Bradefen.Interfaces.SupRemo.TimeLine.SupremoTimelineExternFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk.ExternalHelpdeskConfigurationDTO>> GetExternalHelpdeskConfigurations(Request<global::Bradefen.Interfaces.ExternalHelpdesk.ExternalHelpdeskConfigurationFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk.ExternalHelpdeskConfigurationDTO>> StoreExternalHelpdeskConfigurations(Request<List<global::TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk.ExternalHelpdeskConfigurationDTO>> request);
        Task<Response> DeleteExternalHelpdeskConfigurations(Request<global::Bradefen.Interfaces.ExternalHelpdesk.ExternalHelpdeskConfigurationFilter> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.Inventories.AssetManagementDomainDTO>> SaveFullDomain(Request<global::Bradefen.Data.WebServices.Monitoring.Inventories.AssetManagementDomainDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.Inventories.AssetManagementDomainDTO>> GetFullDomain(Request<int> request);
        Task<Response> DeleteFullDomainByCustomerI3D(Request<int> request);
        Task<Response<List<global::TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs.ActivatedTwinverifyUserDTO>>> GetActivatedTwinverifyUsersByFilter(Request request, global::TaldaLia.Bradefen.WebServices.Entities.TwoFactor.Filter.ActivatedTwinverifyUserFilter filter);
        Task<Response<List<global::TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs.ActivatedTwinverifyUserDTO>>> SaveOrUpdateTwinverifyUsers(Request request, List<global::TaldaLia.Bradefen.WebServices.Entities.TwoFactor.TwinverifyUserSaveRequest> data);
        Task<Response<List<long>>> DeleteTwinverifyUsersByFilter(Request request, global::TaldaLia.Bradefen.WebServices.Entities.TwoFactor.Filter.ActivatedTwinverifyUserFilter filter);
        Task<Response> ResendTwinverifyPinGridMail(Request request, global::TaldaLia.Bradefen.WebServices.Entities.TwoFactor.Filter.ActivatedTwinverifyUserFilter filter);
        Task<Response<List<global::TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs.ActivatedTwinverifyUserDTO>>> EnablePushForTwinverifyUser(Request request, List<global::TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs.ActivatedTwinverifyUserDTO> data);
        Task<Response> SaveTwinverifyMspParticipation(Request request, global::TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs.TwinverifyMspParticipationDTO data);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs.TwinverifyMspParticipationDTO>> GetTwinverifyMspParticipationSettings(Request request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed.MonActivityFeedDTO>> GetActivityFeedsFiltered(Request<global::TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed.MonActivityFeedFilter> request);
        Task<Response<global::Bradefen.Data.Lists.PagingList<global::TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed.MonActivityFeedDTO>>> GetActivityFeedsPaged(Request<global::TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed.MonActivityFeedPagingRequest> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed.MonActivityFeedSaveRequestDTO>> SaveOrUpdateActivityFeeds(Request<List<global::TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed.MonActivityFeedSaveRequestDTO>> request);
        Task<Response> DeleteActivityFeedByFilter(Request<global::TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed.MonActivityFeedFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed.MonActivityFeedSaveRequestDTO>> SaveSupremoConnection(Request<global::TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed.MonActivityFeedSaveRequestDTO> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed.MonActivityFeedSaveRequestDTO>> SaveSkriptverwaltungActivity(Request<global::TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed.MonActivityFeedSaveRequestDTO> request);
        Task<Response<AssetManagementVLanDTO>> GetVLansByFilter(Request<AssetManagementVLanFilter> request);
        Task<Response<AssetManagementVLanDTO>> SaveOrUpdateVLans(Request<List<AssetManagementVLanDTO>> request);
        Task<Response> DeleteVLansByFilter(Request<AssetManagementVLanFilter> request);
        Task<Response<AssetManagementVLanIPDTO>> GetVLanIpsByFilter(Request<AssetManagementVLanIPFilter> request);
        Task<Response<AssetManagementVLanIPDTO>> SaveOrUpdateVLanIps(Request<List<AssetManagementVLanIPDTO>> request);
        Task<Response> DeleteVLanIpsByFilter(Request<AssetManagementVLanIPFilter> request);
        Task<Response<AssetManagementSwitchDTO>> GetSwitchesByFilter(Request<AssetManagementSwitchFilter> request);
        Task<Response<AssetManagementSwitchDTO>> SaveOrUpdateSwitchesByFilter(Request<List<AssetManagementSwitchDTO>> request);
        Task<Response> DeleteSwitchesByFilter(Request<AssetManagementSwitchFilter> request);
        Task<Response<AssetManagementNetworkDeviceDTO>> GetNetworkDevicesByFilter(Request<AssetManagementNetworkDeviceFilter> request);
        Task<Response<AssetManagementNetworkDeviceDTO>> SaveOrUpdateNetworkDevicesByFilter(Request<List<AssetManagementNetworkDeviceDTO>> request);
        Task<Response> DeleteNetworkDevicesByFilter(Request<AssetManagementNetworkDeviceFilter> request);
        Task<Response<AssetManagementPublicNetworkDTO>> GetPublicNetworksByFilter(Request<AssetManagementPublicNetworkFilter> request);
        Task<Response<AssetManagementPublicNetworkDTO>> SaveOrUpdatePublicNetworksByFilter(Request<List<AssetManagementPublicNetworkDTO>> request);
        Task<Response> DeletePublicNetworksByFilter(Request<AssetManagementPublicNetworkFilter> request);
        Task<Response<AssetManagementPublicNetworkIPDTO>> GetPublicNetworksIpsByFilter(Request<AssetManagementPublicNetworkIPFilter> request);
        Task<Response<AssetManagementPublicNetworkIPDTO>> SaveOrUpdatePublicNetworksIps(Request<List<AssetManagementPublicNetworkIPDTO>> request);
        Task<Response> DeletePublicNetworksIpsByFilter(Request<AssetManagementPublicNetworkIPFilter> request);
    }
}
