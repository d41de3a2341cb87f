/*
 * Declares a single asynchronous call that returns the list of active countries wrapped in a
 * Result.
 */
using Bradefen.Data.WebServices.Administration.MasterData;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface ICountryService
    {
        Task<Result<List<CountryDTO>>> GetActiveCountries();
    }
}
