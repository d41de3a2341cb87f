using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.Bitlocker;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bitlocker;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// The BitLocker information of devices and their key protectors. Each method makes one web
    /// service call and turns its response into a Result.
    /// </summary>
    public class BitlockerInformationService : IBitlockerInformationService
    {
        /// <summary>
        /// The server encrypts the recovery keys and returns the informations with the encrypted keys.
        /// </summary>
        public async Task<Result<List<AssetManagementBitlockerInformationDTO>>> EncryptRecoveryKeys(List<AssetManagementBitlockerInformationDTO> infos)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.EncryptBitlockerRecoveryKeys(new Request<List<AssetManagementBitlockerInformationDTO>> { Ticket = TicketManager.Ticket, Data = infos }));

            return response.ToResult();
        }

        public async Task<Result<List<AssetManagementBitlockerInformationDTO>>> GetBitlockerInformationsByFilter(AssetManagementBitlockerInformationFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetBitlockerInformationsByFilter(new Request<AssetManagementBitlockerInformationFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            return response.ToResult();
        }

        public async Task<Result<List<AssetManagementBitlockerInformationDTO>>> SaveOrUpdateBitlockerInformations(List<AssetManagementBitlockerInformationDTO> information)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateBitlockerInformations(new Request<List<AssetManagementBitlockerInformationDTO>> { Ticket = TicketManager.Ticket, Data = information }));

            return response.ToResult();
        }

        public async Task<Result> DeleteBitlockerInformationsByFilter(AssetManagementBitlockerInformationFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteBitlockerInformationsByFilter(new Request<AssetManagementBitlockerInformationFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            return response.ToResult();
        }

        public async Task<Result<List<AssetManagementBitlockerInformationKeyProtectorDTO>>> GetBitlockerInformationKeyProtectorsByFilter(AssetManagementBitlockerInformationKeyProtectorFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetBitlockerInformationKeyProtectorsByFilter(new Request<AssetManagementBitlockerInformationKeyProtectorFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            return response.ToResult();
        }

        public async Task<Result<List<AssetManagementBitlockerInformationKeyProtectorDTO>>> SaveOrUpdateBitlockerInformationKeyProtectors(List<AssetManagementBitlockerInformationKeyProtectorDTO> keyProtectors)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateBitlockerInformationKeyProtectors(new Request<List<AssetManagementBitlockerInformationKeyProtectorDTO>> { Ticket = TicketManager.Ticket, Data = keyProtectors }));

            return response.ToResult();
        }

        public async Task<Result> DeleteBitlockerInformationKeyProtectorsByFilter(AssetManagementBitlockerInformationKeyProtectorFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteBitlockerInformationKeyProtectorsByFilter(new Request<AssetManagementBitlockerInformationKeyProtectorFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            return response.ToResult();
        }
    }
}
