/*
 * Declares the asynchronous contract for IIS server records and the data beneath them. Servers are
 * saved, listed per customer and deleted by id. MIME map settings and websites are looked up by a
 * server int, and filters, script maps, server bindings and errors by a website int. Each call
 * wraps its payload in Result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen;

public interface IAssetManagementIisServerService
{
    /// <summary>
    /// Save returns a DTO inside Result, unlike delete, which returns a bare Result.
    /// </summary>
    Task<Result<AssetManagementIISServerDTO>> SaveAssetManagementIisServer(AssetManagementIISServerDTO assetManagementIisServerDto);

    Task<Result<List<AssetManagementIISServerDTO>>> GetAllAssetManagementIisServerByCustomer(int customerI3D);

    Task<Result> DeleteAssetManagementIisServerById(int id);

    Task<Result<List<AssetManagementIISMimeMapSettingDTO>>> GetAllAssetManagementIisMimeMapSettingByIisServerI3D(int iisServerI3D);

    Task<Result<AssetManagementIISMimeMapSettingDTO>> SaveAssetManagementIisMimeMapSetting(AssetManagementIISMimeMapSettingDTO assetManagementIisMimeMapSettingDto);

    Task<Result<List<AssetManagementIISWebsiteDTO>>> GetAllAssetManagementIisWebsiteByIisServerId(int iisServerId);

    Task<Result<AssetManagementIISWebsiteDTO>> SaveAssetManagementIisWebsite(AssetManagementIISWebsiteDTO assetManagementIisWebsiteDto);

    Task<Result<List<AssetManagementIISWebsiteFilterDTO>>> GetAllAssetManagementIisWebsiteFilterByIisWebsiteId(int iisWebsiteId);

    Task<Result<List<AssetManagementIISWebsiteScriptMapDTO>>> GetAllAssetManagementIisWebsiteScriptMapByIisWebsiteId(int iisWebsiteId);

    /// <summary>
    /// The parameter here is named iisWebsiteI3D, while the neighbouring website lookups name
    /// theirs iisWebsiteId.
    /// </summary>
    Task<Result<List<AssetManagementIISWebsiteServerBindingDTO>>> GetAllAssetManagementIisWebsiteServerBindingByIisWebsiteId(int iisWebsiteI3D);

    Task<Result<List<AssetManagementIISWebsiteErrorDTO>>> GetAllAssetManagementIisWebsiteErrorByIisWebsiteId(int iisWebsiteId);
}
