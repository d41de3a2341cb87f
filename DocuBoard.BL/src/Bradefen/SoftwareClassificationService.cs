using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// The classifications of software (e.g. DSGVO) and which products carry them. Each method
    /// makes one web service call and turns its response into a Result.
    /// </summary>
    public class SoftwareClassificationService : ISoftwareClassificationService
    {
        public async Task<Result<List<AssetManagementApplicationClassificationsDTO>>> GetAllClassifications()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAssetManagementApplicationClassifications(new Request { Ticket = TicketManager.Ticket }));

            return response.ToResult();
        }

        /// <summary>
        /// The server's copy of the new classification is returned, with its I3D.
        /// </summary>
        public async Task<Result<AssetManagementApplicationClassificationsDTO>> AddNewClassification(AssetManagementApplicationClassificationsDTO classification)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateAssetManagementApplicationClassification(new Request<AssetManagementApplicationClassificationsDTO> { Ticket = TicketManager.Ticket, Data = classification }));

            return response.ToSingleResult();
        }

        public async Task<Result<List<AssetManagementApplicationClassificationProductsDTO>>> GetAllClassifiedProducts()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAssetManagementApplicationClassificationProducts(new Request { Ticket = TicketManager.Ticket }));

            return response.ToResult();
        }

        public async Task<Result<AssetManagementApplicationClassificationProductsDTO>> SetClassification(AssetManagementApplicationClassificationProductsDTO classificationProduct)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateAssetManagementApplicationClassificationProduct(new Request<AssetManagementApplicationClassificationProductsDTO> { Ticket = TicketManager.Ticket, Data = classificationProduct }));

            return response.ToSingleResult();
        }

        public async Task<Result> RemoveClassification(AssetManagementApplicationClassificationProductsDTO classificationProduct)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteAssetManagementApplicationClassificationProduct(new Request<AssetManagementApplicationClassificationProductsDTO> { Ticket = TicketManager.Ticket, Data = classificationProduct }));

            return response.ToResult();
        }
    }
}
