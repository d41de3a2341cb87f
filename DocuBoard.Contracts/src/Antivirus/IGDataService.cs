using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.AntiVirus
{
    /// <summary>
    /// Service contract for GData business accounts, the EULA acceptance state, a customer's GData
    /// reference number and active device and site counts. The reference number is looked up by the
    /// customer's I3D and comes back as a string inside a Result. Setting the EULA state returns a
    /// Result with no payload, so success or failure is all the caller gets back.
    /// </summary>
    public interface IGDataService
    {
        /// <summary>
        /// Get list of businessAccountsDTOs
        /// </summary>
        /// <returns>Return list of business accountDTOs</returns>
        Task<Result<List<GDataBusinessAccountDTO>>> GetBusinessAccounts(
            GDataBusinessAccountFilter filter);

        /// <summary>
        /// Save list of businessAccountsDTOs
        /// </summary>
        /// <param name="accounts">List of business accountDTOs to save</param>
        /// <returns>Return list of business accountDTOs</returns>
        Task<Result<List<GDataBusinessAccountDTO>>> SaveOrUpdateBusinessAccounts(
            List<GDataBusinessAccountDTO> accounts);

        /// <summary>
        /// Get Gdata EULA Status
        /// </summary>
        /// <returns>Return Gdata EULA Status</returns>
        Task<Result<GDataEulaAccepted>> GetGDataEulaAccepted();

        /// <summary>
        /// Set Gdata EULA Status
        /// </summary>
        /// <param name="eulaAccepted">GdataEulaAccepted object</param>
        /// <returns>Return an empty result</returns>
        Task<Result> SetGDataEulaAccepted(GDataEulaAccepted eulaAccepted);

        /// <summary>
        /// Get the GData reference number of a customer
        /// </summary>
        /// <param name="customerI3D">I3D of the customer</param>
        /// <returns>Return the GData reference number</returns>
        Task<Result<string>> GetGDataReferenceNumber(int customerI3D);

        /// <summary>
        /// Get count of GData device and site licenses 
        /// </summary>
        /// <returns>Return Gdata apply device and site counts</returns>
        Task<Result<GDataActiveDeviceCounts>> GetGDataActiveDeviceCounts();
    }
}
