/*
 * Declares the service calls the imprint parser needs to create and save accounts, load
 * salutations and active countries, and search existing accounts page by page. Every call is
 * asynchronous and wraps its outcome in a Result.
 */
using Bradefen.Interfaces.Accounts;
using Bradefen.Data.WebServices.Administration.MasterData;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Accounts;

namespace Bradefen.Controls.ImprintParser.Interfaces
{
	public interface IImprintParserConnector
	{
		Task<Result<AccountDTO>> GetNewAccount(int? accountTypeI3D, AccountTypeKind? defaultAccountType,
			bool mixMode);

		Task<Result> SaveAccount(AccountDTO newAccount);

		Task<Result<IList<ContactSalutationDTO>>> GetSalutations();

		Task<Result<IList<CountryDTO>>> GetActiveCountries();
		Task<Result<AccountSearchItemDTOPagingDTO>> SearchAccountsThroughPaging(AccountSearchFilter filter, int page, int entriesPerPage);
	}
}
