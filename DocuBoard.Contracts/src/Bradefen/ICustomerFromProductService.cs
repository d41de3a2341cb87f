using DocuBoard.Common.Helper;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Contract for querying whether the current customer uses Bradefen.
    /// </summary>
    public interface ICustomerFromProductService
    {
        /// <summary>
        /// Async; failures arrive in the Result rather than as the bool.
        /// </summary>
        Task<Result<bool>> IsBradefenCustomer();
    }
}
