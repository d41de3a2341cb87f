/*
 * Declares the asynchronous partner contract: list by customerId, fetch items or delete by
 * partnerId, and save one DTO, with every outcome returned in Result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring.Partners;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen;

public interface IAssetManagementPartnerService
{
    Task<Result<List<AssetManagementPartnerDTO>>> GetPartnersFromCustomerAsync(int customerId);

    Task<Result<AssetManagementPartnerItemsDTO>> GetPartnerItemsAsync(int partnerId);

    Task<Result<AssetManagementPartnerDTO>> SavePartnerAsync(AssetManagementPartnerDTO assetManagementPartnerDto);

    Task<Result> DeletePartnerAsync(int partnerId);
}
