/*
 * Forwards save, query and delete requests for four kinds of asset-management custom-category
 * records (data, layout, column and setting) to a remote web service and returns each reply as a
 * Result. Each method takes the same two steps. First it passes a lambda to CallAsync on the
 * client reached through the ConnectionGenericRestfulService singleton. Then it copies the reply's
 * envelope into a new Result. The class has no fields, so calls share only that singleton client
 * and can be made in any order. Save and query methods also return the reply's Data list, while
 * delete methods return only the envelope.
 */
#region Usings

using System.Collections.Generic;
using System.Threading.Tasks;

using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;

using TaldaLia.Bradefen.WebServices.Entities.BaseEntities;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;

using Bradefen.Interfaces.CustomCategory.Filter;
using Bradefen.Host;

#endregion Usings

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Every method hands its argument unchanged to the web service and rebuilds the reply as a Result
    /// with the same status, message and correlation id. Nothing here validates input, checks
    /// Status or catches exceptions. A null list or filter reaches the client as is, and anything
    /// the client throws surfaces from the awaited task.
    /// </summary>
    public class AssetManagementCustomCategoryService : IAssetManagementCustomCategoryService
    {
        #region ACC Data

        /// <summary>
        /// The whole list is converted by ToRequest and sent as one request. Callers get back the
        /// reply's Data list, not their own argument, so any values the service fills in must be
        /// read from the result.
        /// </summary>
        public async Task<Result<List<AssetManagementCustomCategoryDataDTO>>> SaveOrUpdateAssetManagementCustomCategoryDatas(List<AssetManagementCustomCategoryDataDTO> data)
        {
            // ToRequest is called inside the lambda, so the conversion happens only when CallAsync
            // invokes the delegate, and a fault raised there comes out of the awaited CallAsync.
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateAssetManagementCustomCategoryDatas(data.ToRequest()));

            // Data is set to the reply's list reference directly, with no copy, sorting or
            // filtering done in this method.
            var result = new Result<List<AssetManagementCustomCategoryDataDTO>>
            {
                Status = response.Status,
                StatusMessage = response.StatusMessage,
                CorrelationId = response.CorrelationId,
                Data = response.Data
            };

            return result;
        }

        /// <summary>
        /// The filter is converted the same way as a save list. An empty Data list and a failure
        /// Status come back in the same shape as a successful reply, so the caller has to inspect
        /// Status before using Data.
        /// </summary>
        public async Task<Result<List<AssetManagementCustomCategoryDataDTO>>> GetAssetManagementCustomCategoryDatasByFilter(AssetManagementCustomCategoryDataFilter data)
        {
            // The service method name matches the public method name, which makes it easy to trace
            // one wrapper to one remote operation.
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementCustomCategoryDatasByFilter(data.ToRequest()));

            var result = new Result<List<AssetManagementCustomCategoryDataDTO>>
            {
                Status = response.Status,
                StatusMessage = response.StatusMessage,
                CorrelationId = response.CorrelationId,
                Data = response.Data
            };

            return result;
        }

        /// <summary>
        /// Deletion takes the same filter type as the query above, so a filter already used to read
        /// records can be passed here unchanged.
        /// </summary>
        public async Task<Result> DeleteAssetManagementCustomCategoryDatas(AssetManagementCustomCategoryDataFilter data)
        {
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementCustomCategoryDatas(data.ToRequest()));

            // The non-generic Result has no Data, so nothing from the reply's payload reaches the
            // caller, only status, message and correlation id.
            var result = new Result
            {
                Status = response.Status,
                StatusMessage = response.StatusMessage,
                CorrelationId = response.CorrelationId,
            };

            return result;
        }


        #endregion ACC Data

        #region ACC Layout

        /// <summary>
        /// This has the same shape as the data save above, and only the DTO type and service method
        /// differ. A change to how replies are mapped has to be repeated in all twelve methods.
        /// </summary>
        public async Task<Result<List<AssetManagementCustomCategoryLayoutDTO>>> SaveOrUpdateAssetManagementCustomCategoryLayouts(List<AssetManagementCustomCategoryLayoutDTO> data)
        {
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateAssetManagementCustomCategoryLayouts(data.ToRequest()));

            var result = new Result<List<AssetManagementCustomCategoryLayoutDTO>>
            {
                Status = response.Status,
                StatusMessage = response.StatusMessage,
                CorrelationId = response.CorrelationId,
                Data = response.Data
            };

            return result;
        }

        /// <summary>
        /// This queries layouts by filter, and the returned Data is the reply's own list reference.
        /// </summary>
        public async Task<Result<List<AssetManagementCustomCategoryLayoutDTO>>> GetAssetManagementCustomCategoryLayoutsByFilter(AssetManagementCustomCategoryLayoutFilter data)
        {
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementCustomCategoryLayoutsByFilter(data.ToRequest()));

            var result = new Result<List<AssetManagementCustomCategoryLayoutDTO>>
            {
                Status = response.Status,
                StatusMessage = response.StatusMessage,
                CorrelationId = response.CorrelationId,
                Data = response.Data
            };

            return result;
        }

        /// <summary>
        /// Like every delete here, it returns only the envelope, so the caller cannot see which
        /// layouts were matched.
        /// </summary>
        public async Task<Result> DeleteAssetManagementCustomCategoryLayouts(AssetManagementCustomCategoryLayoutFilter data)
        {
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementCustomCategoryLayouts(data.ToRequest()));

            var result = new Result
            {
                Status = response.Status,
                StatusMessage = response.StatusMessage,
                CorrelationId = response.CorrelationId,
            };

            return result;
        }

        #endregion ACC Layout

        #region ACC Column

        /// <summary>
        /// Columns use the same save, query and delete set. The client is fetched through the
        /// singleton chain on every call rather than kept in a field, so this class holds no
        /// connection state.
        /// </summary>
        public async Task<Result<List<AssetManagementCustomCategoryColumnDTO>>> SaveOrUpdateAssetManagementCustomCategoryColumns(List<AssetManagementCustomCategoryColumnDTO> data)
        {
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateAssetManagementCustomCategoryColumns(data.ToRequest()));

            var result = new Result<List<AssetManagementCustomCategoryColumnDTO>>
            {
                Status = response.Status,
                StatusMessage = response.StatusMessage,
                CorrelationId = response.CorrelationId,
                Data = response.Data
            };

            return result;
        }

        /// <summary>
        /// Column query: the filter goes to the service after ToRequest, and the reply's list comes
        /// back as Data.
        /// </summary>
        public async Task<Result<List<AssetManagementCustomCategoryColumnDTO>>> GetAssetManagementCustomCategoryColumnsByFilter(AssetManagementCustomCategoryColumnFilter data)
        {
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementCustomCategoryColumnsByFilter(data.ToRequest()));

            var result = new Result<List<AssetManagementCustomCategoryColumnDTO>>
            {
                Status = response.Status,
                StatusMessage = response.StatusMessage,
                CorrelationId = response.CorrelationId,
                Data = response.Data
            };

            return result;
        }

        /// <summary>
        /// Column delete returns an envelope-only Result built from the reply's status, message and
        /// correlation id.
        /// </summary>
        public async Task<Result> DeleteAssetManagementCustomCategoryColumns(AssetManagementCustomCategoryColumnFilter data)
        {
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementCustomCategoryColumns(data.ToRequest()));

            var result = new Result
            {
                Status = response.Status,
                StatusMessage = response.StatusMessage,
                CorrelationId = response.CorrelationId,
            };

            return result;
        }


        #endregion ACC Column

        #region ACC Setting

        /// <summary>
        /// Settings follow the same pattern. The list is converted once and sent in one call, and
        /// the result's Data is the reply's list.
        /// </summary>
        public async Task<Result<List<AssetManagementCustomCategorySettingDTO>>> SaveOrUpdateAssetManagementCustomCategorySettings(List<AssetManagementCustomCategorySettingDTO> data)
        {
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateAssetManagementCustomCategorySettings(data.ToRequest()));

            var result = new Result<List<AssetManagementCustomCategorySettingDTO>>
            {
                Status = response.Status,
                StatusMessage = response.StatusMessage,
                CorrelationId = response.CorrelationId,
                Data = response.Data
            };

            return result;
        }

        /// <summary>
        /// Settings query by filter, which returns whatever list the reply carries, including an
        /// empty one.
        /// </summary>
        public async Task<Result<List<AssetManagementCustomCategorySettingDTO>>> GetAssetManagementCustomCategorySettingsByFilter(AssetManagementCustomCategorySettingFilter data)
        {
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementCustomCategorySettingsByFilter(data.ToRequest()));

            var result = new Result<List<AssetManagementCustomCategorySettingDTO>>
            {
                Status = response.Status,
                StatusMessage = response.StatusMessage,
                CorrelationId = response.CorrelationId,
                Data = response.Data
            };

            return result;
        }

        /// <summary>
        /// This is the last delete wrapper. As in the others, any Data on the reply is dropped when
        /// the envelope is copied.
        /// </summary>
        public async Task<Result> DeleteAssetManagementCustomCategorySettings(AssetManagementCustomCategorySettingFilter data)
        {
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementCustomCategorySettings(data.ToRequest()));

            var result = new Result
            {
                Status = response.Status,
                StatusMessage = response.StatusMessage,
                CorrelationId = response.CorrelationId,
            };

            return result;
        }

        #endregion ACC Setting
    }
}
