/*
 * Forwards asset-management operations for IIS servers, their websites and the settings under them
 * to the remote web service, and turns each reply into a Result. Every method takes the same path:
 * wrap the argument with ToRequest, await CallAsync on the shared
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance, then read Status, Entity or
 * List from the reply. List reads return Error unless the status is Success, and give an empty
 * list when the reply has none. The saves differ in whether they check the status. The class keeps
 * no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.Contracts.Bradefen;
using Zenvirix.MVVM.Util;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.Messages;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Has no fields, and every call goes through the shared singleton connection, so any instance
    /// behaves like any other.
    /// </summary>
    public class AssetManagementIisServerService : IAssetManagementIisServerService
    {
        public async Task<DocuBoard.Common.Helper.Result<AssetManagementIISServerDTO>> SaveAssetManagementIisServer(AssetManagementIISServerDTO assetManagementIisServerDto)
        {
            // The response created here is replaced by the awaited reply before it is read, so its
            // default values never reach the checks below.
            var result = new Response<AssetManagementIISServerDTO>();
            // The DTO is converted with ToRequest inside the lambda, so the conversion runs when
            // CallAsync invokes the service method.
            result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAssetManagementIisServer(assetManagementIisServerDto.ToRequest()));
            // The status is checked before Entity so that an error reply is reported through
            // Result.Error rather than as a missing record.
            if (result.Status != StatusCode.Success)
            {
                return Result<AssetManagementIISServerDTO>.Error(result.Message);
            }

            // A Success status with no Entity still fails, carrying the service's message, instead
            // of returning Accept with null data.
            if (result.Entity == null)
            {
                return new DocuBoard.Common.Helper.Result<AssetManagementIISServerDTO> { Success = false, Message = result.Message, Data = null };
            }

            // Reached only when the status is Success and an Entity is present, so the returned
            // Data is never null here.
            return DocuBoard.Common.Helper.Result<AssetManagementIISServerDTO>.Accept(result.Entity);
        }

        public async Task<DocuBoard.Common.Helper.Result<List<AssetManagementIISServerDTO>>> GetAllAssetManagementIisServerByCustomer(int customerI3D)
        {
            var result = new Response<AssetManagementIISServerDTO>();
            // A single reply type serves both single and list calls; only its List is read for
            // this query.
            result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementIisServerByCustomer(customerI3D.ToRequest()));

            if (result.Status != StatusCode.Success)
            {
                return Result<List<AssetManagementIISServerDTO>>.Error(result.Message);
            }

            // A Success reply with a null List means no rows. It becomes an empty list, so callers
            // can enumerate Data without a null check. ToList copies the items into a new List
            // that callers may change.
            return DocuBoard.Common.Helper.Result<List<AssetManagementIISServerDTO>>.Accept(result.List != null
                ? result.List.ToList()
                : new List<AssetManagementIISServerDTO>());
        }

        public async Task<DocuBoard.Common.Helper.Result<List<AssetManagementIISMimeMapSettingDTO>>> GetAllAssetManagementIisMimeMapSettingByIisServerI3D(int iisServerI3D)
        {
            var result = new Response<AssetManagementIISMimeMapSettingDTO>();
            // The server id is wrapped with ToRequest in the same way as the customer id.
            result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementIisMimeMapSettingByIisServerI3D(iisServerI3D.ToRequest()));

            if (result.Status != StatusCode.Success)
            {
                return Result<List<AssetManagementIISMimeMapSettingDTO>>.Error(result.Message);
            }

            // Same null-to-empty rule as the customer query, so the result is never an Accept
            // holding null.
            return Result<List<AssetManagementIISMimeMapSettingDTO>>.Accept(result.List != null
                ? result.List.ToList()
                : new List<AssetManagementIISMimeMapSettingDTO>());
        }

        /// <summary>
        /// Saves a MIME map setting. Unlike the server save, the status is not inspected. Only a
        /// missing Entity makes the result fail, so any reply that carries a record is accepted.
        /// </summary>
        public async Task<DocuBoard.Common.Helper.Result<AssetManagementIISMimeMapSettingDTO>> SaveAssetManagementIisMimeMapSetting(AssetManagementIISMimeMapSettingDTO assetManagementIisMimeMapSettingDto)
        {
            var result = new Response<AssetManagementIISMimeMapSettingDTO>();
            // No try/catch wraps the call, so any exception thrown by CallAsync propagates to the
            // caller unchanged.
            result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAssetManagementIisMimeMapSetting(assetManagementIisMimeMapSettingDto.ToRequest()));

            if (result.Entity == null)
            {
                // Message is copied from the reply, so the failed result shows the service's own
                // reason for returning no record.
                return new DocuBoard.Common.Helper.Result<AssetManagementIISMimeMapSettingDTO> { Success = false, Message = result.Message, Data = null };
            }

            return Result<AssetManagementIISMimeMapSettingDTO>.Accept(result.Entity);
        }

        public async Task<DocuBoard.Common.Helper.Result<List<AssetManagementIISWebsiteDTO>>> GetAllAssetManagementIisWebsiteByIisServerId(int iisServerId)
        {
            var result = new Response<AssetManagementIISWebsiteDTO>();
            // The parameter is named iisServerId here, while the MIME map query takes
            // iisServerI3D; both are sent the same way with ToRequest.
            result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementIisWebsiteByIisServerId(iisServerId.ToRequest()));

            if (result.Status != StatusCode.Success)
            {
                return Result<List<AssetManagementIISWebsiteDTO>>.Error(result.Message);
            }

            // An empty or missing website list is a success with zero items, not an error.
            return Result<List<AssetManagementIISWebsiteDTO>>.Accept(result.List != null
                ? result.List.ToList()
                : new List<AssetManagementIISWebsiteDTO>());
        }

        /// <summary>
        /// Same rule as the MIME map save: the status is not inspected, and only a null Entity yields
        /// a failed result.
        /// </summary>
        public async Task<DocuBoard.Common.Helper.Result<AssetManagementIISWebsiteDTO>> SaveAssetManagementIisWebsite(AssetManagementIISWebsiteDTO assetManagementIisWebsiteDto)
        {
            var result = new Response<AssetManagementIISWebsiteDTO>();
            result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAssetManagementIisWebsite(assetManagementIisWebsiteDto.ToRequest()));

            if (result.Entity == null)
            {
                // Only a missing Entity reaches this branch. For example, a reply with Status
                // Error and a filled Entity skips it and is accepted.
                return new DocuBoard.Common.Helper.Result<AssetManagementIISWebsiteDTO> { Success = false, Message = result.Message, Data = null };
            }

            return Result<AssetManagementIISWebsiteDTO>.Accept(result.Entity);
        }

        /// <summary>
        /// Returns the non-generic Result, because a delete has no record to hand back.
        /// </summary>
        public async Task<DocuBoard.Common.Helper.Result> DeleteAssetManagementIisServerById(int id)
        {
            var response = new Response();
            response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementIisServerById(id.ToRequest()));

            // Success is set by testing only for Error, so every other status, such as
            // AlreadyExists, counts as a successful delete.
            return new DocuBoard.Common.Helper.Result { Success = response.Status != StatusCode.Error, Message = response.Message };
        }

        public async Task<DocuBoard.Common.Helper.Result<List<AssetManagementIISWebsiteFilterDTO>>> GetAllAssetManagementIisWebsiteFilterByIisWebsiteId(int iisWebsiteId)
        {
            var result = new Response<AssetManagementIISWebsiteFilterDTO>();
            // Website child collections are queried by website id, one call per collection.
            result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementIisWebsiteFilterByIisWebsiteId(iisWebsiteId.ToRequest()));

            if (result.Status != StatusCode.Success)
            {
                return Result<List<AssetManagementIISWebsiteFilterDTO>>.Error(result.Message);
            }

            // Follows the same Status check and null-to-empty rule as the other list reads.
            return Result<List<AssetManagementIISWebsiteFilterDTO>>.Accept(result.List != null
                ? result.List.ToList()
                : new List<AssetManagementIISWebsiteFilterDTO>());
        }

        public async Task<DocuBoard.Common.Helper.Result<List<AssetManagementIISWebsiteScriptMapDTO>>> GetAllAssetManagementIisWebsiteScriptMapByIisWebsiteId(int iisWebsiteId)
        {
            var result = new Response<AssetManagementIISWebsiteScriptMapDTO>();
            result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementIisWebsiteScriptMapByIisWebsiteId(iisWebsiteId.ToRequest()));

            if (result.Status != StatusCode.Success)
            {
                return Result<List<AssetManagementIISWebsiteScriptMapDTO>>.Error(result.Message);
            }

            return Result<List<AssetManagementIISWebsiteScriptMapDTO>>.Accept(result.List != null
                ? result.List.ToList()
                : new List<AssetManagementIISWebsiteScriptMapDTO>());
        }

        /// <summary>
        /// The argument iisWebsiteI3D is sent unchanged with ToRequest, although the method name
        /// says Id.
        /// </summary>
        public async Task<DocuBoard.Common.Helper.Result<List<AssetManagementIISWebsiteServerBindingDTO>>> GetAllAssetManagementIisWebsiteServerBindingByIisWebsiteId(int iisWebsiteI3D)
        {
            var result = new Response<AssetManagementIISWebsiteServerBindingDTO>();
            result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementIisWebsiteServerBindingByIisWebsiteId(iisWebsiteI3D.ToRequest()));

            if (result.Status != StatusCode.Success)
            {
                return Result<List<AssetManagementIISWebsiteServerBindingDTO>>.Error(result.Message);
            }

            // When there are no bindings the result is Accept with an empty list.
            return Result<List<AssetManagementIISWebsiteServerBindingDTO>>.Accept(result.List != null
                ? result.List.ToList()
                : new List<AssetManagementIISWebsiteServerBindingDTO>());
        }

        public async Task<DocuBoard.Common.Helper.Result<List<AssetManagementIISWebsiteErrorDTO>>> GetAllAssetManagementIisWebsiteErrorByIisWebsiteId(int iisWebsiteId)
        {
            var result = new Response<AssetManagementIISWebsiteErrorDTO>();
            // The error list is read with the same check: an Error result on any status other than
            // Success.
            result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementIisWebsiteErrorByIisWebsiteId(iisWebsiteId.ToRequest()));

            if (result.Status != StatusCode.Success)
            {
                return Result<List<AssetManagementIISWebsiteErrorDTO>>.Error(result.Message);
            }

            // A null List again becomes an empty list, so Data is set on every Accept from this
            // method.
            return Result<List<AssetManagementIISWebsiteErrorDTO>>.Accept(result.List != null
                ? result.List.ToList()
                : new List<AssetManagementIISWebsiteErrorDTO>());
        }
    }
}
