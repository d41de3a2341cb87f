/*
 * Forwards Windows-update data requests (updates, categories, category links, KB articles, device
 * update policies, special product settings, history and jobs) to a remote web service and hands
 * back its answers as Result objects. Each method wraps its argument, if any, in a Request
 * together with the current session ticket from TicketManager. It then passes a lambda naming one
 * service operation to CallAsync on the shared BradefenWebServiceInstance, and converts the
 * response with ToResult or ToSingleResult. The class keeps no fields, so calls do not depend on
 * one another and need no set order; all shared state lives in the static ticket and the
 * connection singleton.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Stateless pass-through: no method here filters, validates or alters its input or output, so
    /// any rule on what a filter or list may contain is applied by the remote operation, not here.
    /// </summary>
    public class AssetManagementWindowsUpdateService : IAssetManagementWindowsUpdateService
    {
        #region Windows-Updates

        #region Get

        /// <summary>
        /// Returns the updates matching the filter; the filter goes out untouched and a null filter
        /// is not checked here, so its handling is up to the remote operation.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateDTO>>> GetWindowsUpdatesByFilter(AssetManagementWindowsUpdateFilter filter)
        {
            // The ticket is read when the method is called, so a ticket replaced by the session
            // applies to the next request without recreating this service. This request carries the
            // filter as its Data payload.
            var request = new Request
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = filter
            };

            // The connection singleton is looked up through Instance on every call rather than
            // cached. The lambda only picks the remote operation and captures the request built
            // above; CallAsync decides when to invoke it.
            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWindowsUpdatesByFilter(request));

            // No try/catch wraps the call or the conversion, so an exception from CallAsync or
            // ToResult reaches the caller instead of being turned into a failed Result here.
            return serviceResponse.ToResult();
        }
        
        /// <summary>
        /// Data is left unset, so the request carries only the ticket and no filter reaches the
        /// operation.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdatePolicyAssignmentInformationDTO>>> GetAllPolicyAssignments()
        {
            var request = new Request
            {
                Ticket = Common.Extensions.TicketManager.Ticket
            };

            var serviceResponse = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllPolicyAssignments(request));

            return serviceResponse.ToResult();
        }
        

        /// <summary>
        /// TicketManager and ConnectionGenericRestfulService are written without the
        /// Common.Extensions and DAL.Common prefixes the other methods use; the using directives
        /// above resolve them to the same members.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateWithKBArticleI3DDTO>>> GetAssetManagementWindowsUpdatesDistinctByGuid()
        {
            var request = new Request
            {
                Ticket = TicketManager.Ticket
            };

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementWindowsUpdatesDistinctByGuid(request));

            return response.ToResult();
        }
        
        /// <summary>
        /// Takes no input; like the other parameterless getters it sends a ticket-only Request and
        /// returns whatever list the operation produces.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateGuidWithDeviceI3D>>> GetAssetManagementWindowsUpdatesGuidsWithDeviceI3D()
        {
            var request = new Request
            {
                Ticket = Common.Extensions.TicketManager.Ticket
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementWindowsUpdatesGuidsWithDeviceI3D(request));

            return serviceResponse.ToResult();
        }

        #endregion

        #region WindowsUpdateCategory

        /// <summary>
        /// Uses the non-generic Request like GetWindowsUpdatesByFilter, whereas most later methods
        /// use Request&lt;T&gt;; a change of request type must match what the operation's signature
        /// accepts.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateCategoryDTO>>> GetWindowsUpdateCategoriesByFilter(AssetManagementWindowsUpdateCategoryFilter filter)
        {
            var request = new Request
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = filter
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWindowsUpdateCategoriesByFilter(request));

            return serviceResponse.ToResult();
        }

        #endregion

        #region CategoriesToUpdateDTO

        /// <summary>
        /// Reads the link records between updates and categories, the same entity that
        /// SaveOrUpdateWindowsUpdateToCategories writes and DeleteWindowsUpdateToCategoriesByFilter
        /// removes with the same filter type.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateCategoriesToUpdateDTO>>> GetWindowsUpdateToCategoriesByFilter(AssetManagementWindowsUpdateCategoriesToUpdateFilter filter)
        {
            var request = new Request
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = filter
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWindowsUpdateToCategoriesByFilter(request));

            return serviceResponse.ToResult();
        }

        #endregion

        #region KBArticle

        /// <summary>
        /// Fetches KB article records; the same filter type drives
        /// DeleteWindowsUpdateKBArticlesByFilter, so a filter tried here shows what that delete
        /// would match.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateKBArticleDTO>>> GetWindowsUpdateKBArticlesByFilter(AssetManagementWindowsUpdateKBArticleFilter filter)
        {
            var request = new Request
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = filter
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWindowsUpdateKBArticlesByFilter(request));

            return serviceResponse.ToResult();
        }

        #endregion

        #endregion

        #region Save

        /// <summary>
        /// The whole list goes out in one request, so this method makes a single CallAsync call
        /// however many items it holds. The returned list is built from the service response, not
        /// from listToSave, so callers should read the result rather than assume their own objects
        /// were updated.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateDTO>>> SaveOrUpdateWindowsUpdates(List<AssetManagementWindowsUpdateDTO> listToSave)
        {
            var request = new Request<List<AssetManagementWindowsUpdateDTO>>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = listToSave
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateWindowsUpdates(request));

            return serviceResponse.ToResult();
        }

        /// <summary>
        /// Same shape as SaveOrUpdateWindowsUpdates but for category DTOs; an empty list is still
        /// sent, since nothing here checks the count.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateCategoryDTO>>> SaveOrUpdateWindowsUpdateCategories(List<AssetManagementWindowsUpdateCategoryDTO> listToSave)
        {
            var request = new Request<List<AssetManagementWindowsUpdateCategoryDTO>>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = listToSave
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateWindowsUpdateCategories(request));

            return serviceResponse.ToResult();
        }

        /// <summary>
        /// Takes the same category DTO list as SaveOrUpdateWindowsUpdateCategories but calls the
        /// separate operation SaveOrUpdateWindowsUpdateCategoriesMsrcSererity, so choosing between
        /// the two picks which remote operation handles the data.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateCategoryDTO>>> SaveOrUpdateWindowsUpdateCategoriesMsrcSererity(List<AssetManagementWindowsUpdateCategoryDTO> listToSave)
        {
            var request = new Request<List<AssetManagementWindowsUpdateCategoryDTO>>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = listToSave
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateWindowsUpdateCategoriesMsrcSererity(request));

            return serviceResponse.ToResult();
        }

        /// <summary>
        /// Writes update-to-category link records in one batch request.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateCategoriesToUpdateDTO>>> SaveOrUpdateWindowsUpdateToCategories(List<AssetManagementWindowsUpdateCategoriesToUpdateDTO> listToSave)
        {
            var request = new Request<List<AssetManagementWindowsUpdateCategoriesToUpdateDTO>>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = listToSave
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateWindowsUpdateToCategories(request));

            return serviceResponse.ToResult();
        }

        /// <summary>
        /// Writes KB article records in one batch request and returns the list from the response.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateKBArticleDTO>>> SaveOrUpdateWindowsUpdateKBArticles(List<AssetManagementWindowsUpdateKBArticleDTO> listToSave)
        {
            var request = new Request<List<AssetManagementWindowsUpdateKBArticleDTO>>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = listToSave
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateWindowsUpdateKBArticles(request));

            return serviceResponse.ToResult();
        }

        #region Device Update Policy

        /// <summary>
        /// Handles a single policy rather than a list, so the response goes through ToSingleResult
        /// and yields Result&lt;AssetManagementWindowsUpdateDevicePolicyDTO&gt; instead of a list.
        /// </summary>
        public async Task<Result<AssetManagementWindowsUpdateDevicePolicyDTO>> SaveOrUpdateDeviceUpdatePolicy(AssetManagementWindowsUpdateDevicePolicyDTO policy)
        {
            var request = new Request<AssetManagementWindowsUpdateDevicePolicyDTO>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = policy
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateDeviceUpdatePolicy(request));

            return serviceResponse.ToSingleResult();
        }

        /// <summary>
        /// The device id is the whole payload: for deviceI3D 42 the request is a Request&lt;int&gt;
        /// with Data 42, and the one policy in the response comes back through ToSingleResult. No
        /// range check is made, so 0 or a negative id is sent as given.
        /// </summary>
        public async Task<Result<AssetManagementWindowsUpdateDevicePolicyDTO>> GetDeviceUpdatePolicyByDevice(int deviceI3D)
        {
            var request = new Request<int>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = deviceI3D
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDeviceUpdatePolicyByDevice(request));

            return serviceResponse.ToSingleResult();
        }

        /// <summary>
        /// Takes WindowsUpdatesPolicyFilter and returns one policy via ToSingleResult, while
        /// GetDeviceUpdatePoliciesByFilter below takes a different filter type and returns a list;
        /// the two are not interchangeable.
        /// </summary>
        public async Task<Result<AssetManagementWindowsUpdateDevicePolicyDTO>> GetDeviceUpdatePolicyByFilter(WindowsUpdatesPolicyFilter filter)
        {
            var request = new Request<WindowsUpdatesPolicyFilter>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = filter
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDeviceUpdatePolicyByFilter(request));

            return serviceResponse.ToSingleResult();
        }

        /// <summary>
        /// List counterpart of the policy lookup: the response goes through ToResult into
        /// Result&lt;List&lt;AssetManagementWindowsUpdateDevicePolicyDTO&gt;&gt;.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateDevicePolicyDTO>>> GetDeviceUpdatePoliciesByFilter(AssetManagementWindowsUpdatePolicyFilter filter)
        {
            var request = new Request<AssetManagementWindowsUpdatePolicyFilter>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = filter
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDeviceUpdatePoliciesByFilter(request));

            return serviceResponse.ToResult();
        }

        #endregion

        #endregion

        #region Delete

        /// <summary>
        /// Deletes return the non-generic Result, so the caller learns only how the call went and
        /// gets no deleted records back.
        /// </summary>
        public async Task<Result> DeleteWindowsUpdatesByFilter(AssetManagementWindowsUpdateFilter filter)
        {
            var request = new Request<AssetManagementWindowsUpdateFilter>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = filter
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteWindowsUpdatesByFilter(request));

            return serviceResponse.ToResult();
        }

        /// <summary>
        /// Removes categories matching the filter; the filter type is the one
        /// GetWindowsUpdateCategoriesByFilter uses for reading.
        /// </summary>
        public async Task<Result> DeleteWindowsUpdateCategoriesByFilter(AssetManagementWindowsUpdateCategoryFilter filter)
        {
            var request = new Request<AssetManagementWindowsUpdateCategoryFilter>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = filter
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteWindowsUpdateCategoriesByFilter(request));

            return serviceResponse.ToResult();
        }

        /// <summary>
        /// Removes update-to-category links chosen by the filter, not by id.
        /// </summary>
        public async Task<Result> DeleteWindowsUpdateToCategoriesByFilter(AssetManagementWindowsUpdateCategoriesToUpdateFilter filter)
        {
            var request = new Request<AssetManagementWindowsUpdateCategoriesToUpdateFilter>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = filter
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteWindowsUpdateToCategoriesByFilter(request));

            return serviceResponse.ToResult();
        }

        /// <summary>
        /// Removes KB articles chosen by the filter.
        /// </summary>
        public async Task<Result> DeleteWindowsUpdateKBArticlesByFilter(AssetManagementWindowsUpdateKBArticleFilter filter)
        {
            var request = new Request<AssetManagementWindowsUpdateKBArticleFilter>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = filter
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteWindowsUpdateKBArticlesByFilter(request));

            return serviceResponse.ToResult();
        }

        /// <summary>
        /// Unlike the other deletes this one targets a single record by id:
        /// DeleteDeviceUpdatePolicyByI3D(7) sends Request&lt;int&gt; with Data 7 and no filter.
        /// </summary>
        public async Task<Result> DeleteDeviceUpdatePolicyByI3D(int policyI3D)
        {
            var request = new Request<int>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = policyI3D
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteDeviceUpdatePolicyByI3D(request));

            return serviceResponse.ToResult();

        }
        #endregion

        #region WindowsUpdateSpecialProductSettings

        /// <summary>
        /// Reads special product settings; the same filter type is used by
        /// DeleteWindowsUpdateSpecialProductSettingsByFilter below.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateSpecialProductSettingsDTO>>> GetWindowsUpdateSpecialProductSettingsByFilter(WindowsUpdateSpecialProductSettingsFilter filter)
        {
            var request = new Request<WindowsUpdateSpecialProductSettingsFilter>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = filter
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWindowsUpdateSpecialProductSettingsByFilter(request));

            return serviceResponse.ToResult();
        }

        /// <summary>
        /// Saves the settings list in one request and returns the list from the response.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateSpecialProductSettingsDTO>>> SaveOrUpdateWindowsUpdateSpecialProductSettings(List<AssetManagementWindowsUpdateSpecialProductSettingsDTO> listToSave)
        {
            var request = new Request<List<AssetManagementWindowsUpdateSpecialProductSettingsDTO>>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = listToSave
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateWindowsUpdateSpecialProductSettings(request));

            return serviceResponse.ToResult();
        }

        /// <summary>
        /// Removes the special product settings the filter matches and returns only a Result.
        /// </summary>
        public async Task<Result> DeleteWindowsUpdateSpecialProductSettingsByFilter(WindowsUpdateSpecialProductSettingsFilter filter)
        {
            var request = new Request<WindowsUpdateSpecialProductSettingsFilter>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = filter
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteWindowsUpdateSpecialProductSettingsByFilter(request));

            return serviceResponse.ToResult();
        }

        #endregion

        #region History

        /// <summary>
        /// Takes no filter and sends a ticket-only request for the history.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateHistoryDTO>>> GetWindowsUpdateHistory()
        {
            // Here the Request is created inside the lambda, so the ticket is read when CallAsync
            // invokes the lambda, not before CallAsync is entered as in the other methods.
            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWindowsUpdateHistory(new Request
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
            }));

            return serviceResponse.ToResult();
        }

        public async Task<Result<List<AssetManagementWindowsUpdateHistoryDTO>>> GetWindowsUpdateHistoryByFilter(AssetManagementWindowsUpdateHistoryFilter filter)
        {
            var request = new Request<AssetManagementWindowsUpdateHistoryFilter>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = filter
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWindowsUpdateHistoryByFilter(request));

            return serviceResponse.ToResult();
        }

        /// <summary>
        /// For deviceI3D 42 the request is Request&lt;int&gt; with Data 42; the result is a list,
        /// because one device can have many history entries, unlike GetDeviceUpdatePolicyByDevice,
        /// which returns one policy.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateHistoryDTO>>> GetWindowsUpdateHistoryByDevice(int deviceI3D)
        {
            var request = new Request<int>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = deviceI3D
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetWindowsUpdateHistoryByDevice(request));

            return serviceResponse.ToResult();
        }

        /// <summary>
        /// The string goes out as given: no format check and no null check are done here, so any
        /// value, including null, becomes Data.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateHistoryDTO>>> GetWindowsUpdateHistoryByUpdateGUID(string updateGUID)
        {
            var request = new Request<string>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = updateGUID
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetWindowsUpdateHistoryByUpdateGUID(request));

            return serviceResponse.ToResult();
        }

        /// <summary>
        /// Saves history entries in one batch request and returns the list built from the response.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateHistoryDTO>>> SaveOrUpdateWindowsUpdateHistories(List<AssetManagementWindowsUpdateHistoryDTO> listToSave)
        {
            var request = new Request<List<AssetManagementWindowsUpdateHistoryDTO>>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = listToSave
            };

            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateWindowsUpdateHistories(request));

            return serviceResponse.ToResult();
        }

        #endregion

        #region Job
        /// <summary>
        /// Job lookup returns a list even though the single-job save below returns one DTO.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateJobDTO>>> GetWindowsUpdateJobByFilter(WindowsUpdateJobFilter filter)
        {
            var request = new Request<WindowsUpdateJobFilter>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = filter
            };
            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetWindowsUpdateJobByFilter(request));
            return serviceResponse.ToResult();
        }

        /// <summary>
        /// Single-job save: the response goes through ToSingleResult, so the caller gets one
        /// AssetManagementWindowsUpdateJobDTO, not a list.
        /// </summary>
        public async Task<Result<AssetManagementWindowsUpdateJobDTO>> SaveOrUpdateWindowsUpdateJob(AssetManagementWindowsUpdateJobDTO data)
        {
            var request = new Request<AssetManagementWindowsUpdateJobDTO>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = data
            };
            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateWindowsUpdateJob(request));

            return serviceResponse.ToSingleResult();
        }
        
        /// <summary>
        /// Batch counterpart of SaveOrUpdateWindowsUpdateJob: it calls the separate operation
        /// SaveOrUpdateWindowsUpdateJobs with a list and converts with ToResult, so saving n jobs
        /// this way is one CallAsync call rather than n.
        /// </summary>
        public async Task<Result<List<AssetManagementWindowsUpdateJobDTO>>> SaveOrUpdateWindowsUpdateJobs(List<AssetManagementWindowsUpdateJobDTO> data)
        {
            var request = new Request<List<AssetManagementWindowsUpdateJobDTO>>
            {
                Ticket = Common.Extensions.TicketManager.Ticket,
                Data = data
            };
            var serviceResponse = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateWindowsUpdateJobs(request));

            return serviceResponse.ToResult();
        }
        #endregion
    }
}
