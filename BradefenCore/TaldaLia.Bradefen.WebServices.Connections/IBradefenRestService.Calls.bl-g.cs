using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    /// <summary>
    /// The calls of the SupRemo, external helpdesk, Active Directory domain, Twinverify and activity feed services.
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
    }
}
