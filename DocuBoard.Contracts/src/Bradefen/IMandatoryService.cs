/*
 * Declares calls on the current mandator: reading its logo as raw bytes, and saving and listing
 * extended mandator records.
 */
using Bradefen.Data.WebServices.Administration.MandatoryArea;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IMandatoryService
    {
        /// <summary>
        /// The logo arrives as a byte array inside the Result.
        /// </summary>
        Task<Result<byte[]>> GetLogoFromCurrentMandator();
        Task<Result<MandatoryExtendedDTO>> SaveMandatoryExtended(MandatoryExtendedDTO mandatoryExtended);
        Task<Result<List<MandatoryExtendedDTO>>> GetAllMandatoryExtended();
    }
}
