/*
 * Defines the asynchronous data access an account contract details screen relies on, on top of the
 * file system operations inherited from IBradefenFileSystemConnector. Each call returns a Task of
 * Result wrapping a DTO or a list. Contracts can be created from a contract kind and saved, and
 * contract kinds can be loaded and saved. Further lookups supply branches, countries, accounts,
 * value added tax rates per country, employees and the current user.
 */
using Bradefen.BusinessLogic.Administration.Company;
using Bradefen.BusinessLogic.Administration.Employees;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Administration.MasterData;
using Bradefen.Data.WebServices.Warehousing;
using Bradefen.Interfaces.Accounts;
using TaldaLia.Bradefen.Controls.BradefenFileSystem.Interfaces;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using TaldaLia.Bradefen.WebServices.Entities.Accounts.AccountContracts;
using Bradefen.Data.WebServices.BranchArea;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradefen.Controls.AccountContracts.Interfaces
{
    public interface IAccountContractDetailsConnector : IBradefenFileSystemConnector
    {
        /// <summary>
        /// accountI3D is nullable, so a contract can be created from a kind without naming an
        /// account.
        /// </summary>
        Task<Result<AccountContractDTO>> CreateAccountContractFromKind(int accountContractKindI3D, int? accountI3D);
        Task<Result<AccountContractDTO>> SaveAccountContract(AccountContractDTO accountContract);
        Task<Result<AccountContractKindDTO>> SaveAccountContractKind(AccountContractKindDTO accountContractKind);
        Task<Result<AccountContractKindDTO>> GetAccountContractKindByI3D(int accountContractKindI3D);
        Task<Result<IList<AccountContractKindDTO>>> GetAccountContractKinds(GetAccountContractKindsFilter filter);
        Task<Result<IList<BranchPreviewDTO>>> GetBranchList(BranchFilter filter);
        Task<Result<IList<CountryDTO>>> GetCountries();
        Task<Result<AccountDTO>> GetAccount(AccountFilter filter);
        /// <summary>
        /// Returns ValueAddedTaxDTO entries, the type AccountContractViewModel.VatRate takes and
        /// whose TaxRate drives its gross price.
        /// </summary>
        Task<Result<IList<ValueAddedTaxDTO>>> GetVATByCountry(int countryI3D);
        Task<Result<IList<EmployeePreviewDTO>>> GetEmployeesAsync();
        Task<Result<EmployeePreviewDTO>> GetCurrentUserAsync();
    }
}
