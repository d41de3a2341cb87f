using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.DocuBoard;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Software classifications and the products assigned to them.
    /// </summary>
    public interface ISoftwareClassificationService
    {
        Task<Result<List<AssetManagementApplicationClassificationsDTO>>> GetAllClassifications();

        Task<Result<AssetManagementApplicationClassificationsDTO>> AddNewClassification(AssetManagementApplicationClassificationsDTO classification);

        Task<Result<List<AssetManagementApplicationClassificationProductsDTO>>> GetAllClassifiedProducts();

        Task<Result<AssetManagementApplicationClassificationProductsDTO>> SetClassification(AssetManagementApplicationClassificationProductsDTO classificationProduct);

        Task<Result> RemoveClassification(AssetManagementApplicationClassificationProductsDTO classificationProduct);
    }
}
