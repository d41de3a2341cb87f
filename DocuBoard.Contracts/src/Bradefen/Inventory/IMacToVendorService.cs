/*
 * Declares asynchronous read by filter and list save-or-update of MacToVendor objects. Deletion
 * takes a single DTO instead of a filter and returns a payload-free Result.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device.AssetManagementMacToVendor;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Inventory
{
    public interface IMacToVendorService
    {
        Task<Result<List<AssetManagementMacToVendorObjectDTO>>> GetAssetManagementMacToVendorObjectsByFilter(AssetManagementMacToVendorObjectFilter filter);

        Task<Result<List<AssetManagementMacToVendorObjectDTO>>> SaveOrUpdateMacToVendorObjects(List<AssetManagementMacToVendorObjectDTO> macToVendorObjects);

        Task<Result> DeleteMacToVendorObject(AssetManagementMacToVendorObjectDTO vendorObjectDto);
    }
}
