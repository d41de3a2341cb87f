using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Interfaces.Accounts;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Service contract for rs24 accounts, their addresses and address contacts. GetAccountByFilter
    /// returns the first account that matches the filter. DeleteAccount cannot be undone. Each
    /// create call adds the new record to the database and returns it.
    /// </summary>
    public interface IAccountService
    {
        /// <summary>
        /// Gibt den ersten gefundenen <see cref="AccountDTO"/> aufgrund des Filters zurück
        /// </summary>
        Task<Result<AccountDTO>> GetAccountByFilter(AccountFilter filter);

        /// <summary>
        ///     Erstelle ein neues rs24-Konto
        /// </summary>
        Task<Result<AccountDTO>> CreateNewAccount(CreateNewAccountRequest request);

        /// <summary>
        ///     Speichert das rs24 Konto mit den angegebenen Parametern
        /// </summary>
        Task<Result<AccountDTO>> SaveAccount(SaveAccountRequest request);

        /// <summary>
        ///     Löscht ein Konto in rs24 unwiederruflich.
        /// </summary>
        Task<Result> DeleteAccount(DeleteAccountRequest data);

        /// <summary>
        ///     Gibt ein angefordertes Konto zurück
        /// </summary>
        Task<Result<AccountDTO>> GetAccount(AccountFilter data);

        /// <summary>
        ///     Gibt die angeforderten Accountaddressen abhängig des Filters der Anfrage zurück
        /// </summary>
        Task<Result<List<AccountAddressDTO>>> GetAccountAddresses(GetAccountAddressesFilter request);

        /// <summary>
        ///     Gibt die angeforderten Account-Address-Contacts abhängig des Filters der Anfrage zurück
        /// </summary>
        Task<Result<List<AccountAddressContactDTO>>> GetAccountAddressContacts(GetAccountAddressContactsRequest request);

        /// <summary>
        ///     Erstellt einen neuen <see cref="AccountAddressDTO" />, fügt diesen der DB hinzu und gibt diesen zurück.
        /// </summary>
        Task<Result<AccountAddressContactDTO>> CreateNewAccountAddressContact(
            CreateNewAccountAddressContactRequest request);

        /// <summary>
        ///     Erstellt einen neuen <see cref="AccountAddressDTO" />, fügt diesen der DB hinzu und gibt diesen zurück.
        /// </summary>
        Task<Result<AccountAddressDTO>> CreateNewAccountAddress(CreateNewAccountAddressRequest request);
    }
}
