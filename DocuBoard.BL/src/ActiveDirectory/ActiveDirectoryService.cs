/*
 * Reads objects from Active Directory over LDAP: users, groups, contacts, computers, volumes,
 * inetOrgPersons, foreign security principals and built-in domain objects, using the Domain,
 * UserName and Password properties held on the instance. Each public fetch method first calls
 * ValidateCredentials. It then either builds a DirectoryEntry and DirectorySearcher itself or
 * hands the work to a FetchAll helper, and runs the blocking directory work on a thread-pool task.
 * Most methods wrap the outcome in a Result and turn exceptions into logged error results, while
 * SearchAllComputersAsync throws instead. User and group names from callers pass through
 * EscapeLdapFilterValue before they are spliced into a filter.
 */
using DocuBoard.BL.Localization;
using DocuBoard.BL.Properties;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.ActiveDirectory.DataObjects;
using DocuBoard.Inventory.Common;
using DocuBoard.Logging;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using static DocuBoard.Inventory.Common.InventoryCommon;
using AssetManagementADComputerDTO = Bradefen.Data.WebServices.Monitoring.AssetManagementADComputerDTO;
using AssetManagementADUserDTO = Bradefen.Data.WebServices.Monitoring.AssetManagementADUserDTO;
using AssetManagementADGroupDTO = Bradefen.Data.WebServices.Monitoring.AssetManagementADGroupDTO;
using AssetManagementADContactDTO = Bradefen.Data.WebServices.Monitoring.AssetManagementADContactDTO;
using AssetManagementADVolumeDTO = Bradefen.Data.WebServices.Monitoring.AssetManagementADVolumeDTO;
using AssetManagementADInetOrgPersonDTO = Bradefen.Data.WebServices.Monitoring.AssetManagementADInetOrgPersonDTO;
using AssetManagementADBuiltInDomainDTO = Bradefen.Data.WebServices.Monitoring.AssetManagementADBuiltInDomainDTO;
using AssetManagementADForeignSecurityPrincipalDTO = Bradefen.Data.WebServices.Monitoring.AssetManagementADForeignSecurityPrincipalDTO;

namespace DocuBoard.BL.ActiveDirectory
{
    public partial class ActiveDirectoryService : IActiveDirectoryService
    {
        /// <summary>
        /// Shared connection state read by every query method; all three must be set before any
        /// fetch, or the fetch returns the EnterDomainUserPassword error without contacting the
        /// directory.
        /// </summary>
        public string Domain { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }


        /// <summary>
        /// Checks only that Domain, UserName and Password are non-blank, then hands the actual
        /// check to CheckCredentials; for example a UserName of " " yields the resource error
        /// straight away, with no call to CheckCredentials.
        /// </summary>
        public Result ValidateCredentials()
        {
            Result validationResult;

            if (!String.IsNullOrWhiteSpace(Domain) &&
                !String.IsNullOrWhiteSpace(UserName) &&
                !String.IsNullOrWhiteSpace(Password))
            {
                // Whatever CheckCredentials returns, success or error, becomes this method's
                // result unchanged.
                validationResult = CheckCredentials(UserName, Password, Domain, false);

            }
            else
            {
                validationResult = Result.AsError(Resource.EnterDomainUserPassword);
            }
            return validationResult;
        }

        /// <summary>
        /// Fetches the ad user info asynchronous.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        public async Task<Result<AssetManagementADUserDTO[]>> FetchAdUserInfoAsync(IProgress<string> progress,
            CancellationToken token)
        {
            // Everything sits inside the try, so no exception escapes to the caller; failures are
            // logged as Fatal and come back as a FromException result.
            try
            {
                var validationResult = ValidateCredentials();

                if (validationResult.IsError)
                {
                    // Re-wraps the untyped validation error so the caller sees the same message in
                    // the typed result.
                    return Result<AssetManagementADUserDTO[]>.AsError(validationResult);
                }

                // The same credentials are used both to build the LDAP path and to bind the entry.
                var de = new DirectoryEntry(GetLdapPath(Domain, UserName, Password), UserName, Password);

                // In Active Directory, computer accounts also carry objectClass=user, so the
                // objectCategory=person clause limits the search to people; a non-zero PageSize
                // turns on paged searching so result sets larger than the server's per-query limit
                // are still returned in full.
                var searcher = new DirectorySearcher(de)
                {
                    Filter =
                        "(&(objectClass=user)(objectCategory=person))",
                    PageSize = Int32.MaxValue
                };
                // The token passed to Task.Run only stops the work if it is already cancelled
                // before the task starts; a search that is running is not interrupted.
                var userList = await Task.Run(() => GetListOfActiveDirectoryUserInfo(searcher), token);

                return Result<AssetManagementADUserDTO[]>.AsSuccess(userList.ToArray());
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal(nameof(FetchAdUserInfoAsync), ex);
                return Result<AssetManagementADUserDTO[]>.FromException(ex);
            }
        }

        /// <summary>
        /// Fetches the sid from ad user by sam account name asynchronous.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        public async Task<Result<string>> FetchSidFromAdUserBySamAccountNameAsync(string samAccountName, IProgress<string> progress, CancellationToken token)
        {
            try
            {
                var validationResult = ValidateCredentials();

                if (validationResult.IsError)
                {
                    return Result<string>.AsError(validationResult);
                }

                var de = new DirectoryEntry(GetLdapPath(Domain, UserName, Password), UserName, Password);

                var searcher = new DirectorySearcher(de)
                {
                    Filter = "(&(objectClass=user)(sAMAccountName=" + EscapeLdapFilterValue(samAccountName) + "))",
                    PageSize = Int32.MaxValue
                };
                // Only the first match is used; if the list is null or empty, user is null.
                var user = ((await Task.Run(() => GetListOfActiveDirectoryUserInfo(searcher), token))?.FirstOrDefault());

                // A missing account still gives a success result, but with a null SID, so callers
                // must check the value as well as IsSuccess.
                return Result<string>.AsSuccess(user?.Objectsid);
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal(nameof(FetchSidFromAdUserBySamAccountNameAsync), ex);
                return Result<string>.FromException(ex);
            }
        }

        /// <summary>
        /// Fetches the ad group info asynchronous.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        public async Task<Result<AssetManagementADGroupDTO[]>> FetchAdGroupInfoAsync(IProgress<string> progress, CancellationToken token)
        {
            try
            {
                var validationResult = ValidateCredentials();

                if (validationResult.IsError)
                {
                    return Result<AssetManagementADGroupDTO[]>.AsError(validationResult);
                }


                var de = new DirectoryEntry(GetLdapPath(Domain, UserName, Password), UserName, Password);

                var searcher = new DirectorySearcher(de)
                {
                    Filter = "(objectClass=group)",
                    PageSize = Int32.MaxValue
                };
                // Unlike the user search, the group helper receives the progress reporter.
                var groupList = await Task.Run(() => GetListOfActiveDirectoryGroupInfo(searcher, progress), token);

                return Result<AssetManagementADGroupDTO[]>.AsSuccess(groupList.ToArray());
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal(nameof(FetchAdGroupInfoAsync), ex);
                return Result<AssetManagementADGroupDTO[]>.FromException(ex);
            }
        }

        /// <summary>
        /// Resolves a SID to its distinguishedName, consulting the _sidToDistinguishedName cache
        /// first so repeated group memberships cost one directory query per SID.
        /// </summary>
        private Result<string> GetDistinguishedNameBySid(string sid)
        {
            string result;
            // Try get from local cache
            var found = _sidToDistinguishedName.TryGetValue(sid, out result);

            // If not found, query active directory distinguishedName
            if (!found)
            {
                try
                {
                    // Credential problems return an error before anything is cached, so a later
                    // call with valid credentials will still query.
                    var validationResult = ValidateCredentials();

                    if (validationResult.IsError)
                    {
                        return Result<string>.AsError(validationResult);
                    }

                    var de = new DirectoryEntry(GetLdapPath(Domain, UserName, Password), UserName, Password);

                    var searcher = new DirectorySearcher(de)
                    {
                        Filter =
                            "(objectSID=" + sid + ")",
                        PageSize = Int32.MaxValue
                    };

                    // FindOne returns null when nothing matches, and the null-conditional keeps
                    // entry null in that case.
                    var sr = searcher.FindOne();
                    var entry = sr?.GetDirectoryEntry();

                    if (entry != null)
                    {
                        // When no entry is found, result keeps the null it got from the failed
                        // cache lookup.
                        result = entry.TryGetValue<string>("distinguishedName");
                    }

                    // Cache it in case we have a repeat membership
                    _sidToDistinguishedName.Add(sid, result);
                }
                catch (Exception ex)
                {
                    // Exceptions here give an error result with only the message, are not logged,
                    // and leave the SID uncached.
                    return Result<string>.AsError(ex.Message);
                }
            }

            return Result<string>.AsSuccess(result);
        }


        /// <summary>
        /// Fetches the AD group info by name.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        public async Task<Result<AssetManagementADGroupDTO[]>> FetchAdGroupInfoByNameAsync(IProgress<string> progress, CancellationToken token, string groupName)
        {
            try
            {
                var validationResult = ValidateCredentials();

                if (validationResult.IsError)
                    return Result<AssetManagementADGroupDTO[]>.AsError(validationResult);

                // Binds at the domain root with the instance credentials, as the other fetch
                // methods do.
                var de = new DirectoryEntry(GetLdapPath(Domain, UserName, Password), UserName, Password);
                var searcher = new DirectorySearcher(de)
                {
                    Filter = "(&(objectClass=group)(cn=" + EscapeLdapFilterValue(groupName) + "))",
                    PageSize = int.MaxValue
                };

                var groupList = await Task.Run(() => GetListOfActiveDirectoryGroupInfo(searcher, progress), token);

                return Result<AssetManagementADGroupDTO[]>.AsSuccess(groupList.ToArray());
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal(nameof(FetchAdGroupInfoAsync), ex);
                return Result<AssetManagementADGroupDTO[]>.FromException(ex);
            }
        }

        /// <summary>
        /// Fetches the active directory contacts information.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        public async Task<Result<AssetManagementADContactDTO[]>> FetchActiveDirectoryContactsInfoAsync(IProgress<string> progress, CancellationToken token)
        {
            try
            {
                var validationResult = ValidateCredentials();

                if (validationResult.IsError)
                    return Result<AssetManagementADContactDTO[]>.AsError(validationResult);

                // The directory query itself is done by FetchAllContactsFromAd; this method only
                // validates, moves that call off the calling thread, and wraps its result.
                var contactList = await Task.Run(() => FetchAllContactsFromAd(progress), token);

                return Result<AssetManagementADContactDTO[]>.AsSuccess(contactList.ToArray());
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal(nameof(FetchActiveDirectoryContactsInfoAsync), ex);
                return Result<AssetManagementADContactDTO[]>.FromException(ex);
            }
        }

        /// <summary>
        /// Fetches the active directory computer information.
        /// </summary>
        /// <returns>Filled AssetManagementADComputerDTO objects</returns>
        public async Task<Result<AssetManagementADComputerDTO[]>> FetchActiveDirectoryDevicesInfoAsync(IProgress<string> progress, CancellationToken token)
        {
            try
            {
                var validationResult = ValidateCredentials();

                if (validationResult.IsError)
                    return Result<AssetManagementADComputerDTO[]>.AsError(validationResult);

                // Computer enumeration is delegated to FetchAllComputersFromAd with the progress
                // reporter; any exception it throws is caught below and returned as a
                // FromException result.
                var computerList = await Task.Run(() => FetchAllComputersFromAd(progress), token);

                return Result<AssetManagementADComputerDTO[]>.AsSuccess(computerList.ToArray());
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal(nameof(FetchActiveDirectoryDevicesInfoAsync), ex);
                return Result<AssetManagementADComputerDTO[]>.FromException(ex);
            }
        }

        /// <summary>
        /// Fetches the active directory volume.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        public async Task<Result<AssetManagementADVolumeDTO[]>> FetchActiveDirectoryVolumeAsync(IProgress<string> progress, CancellationToken token)
        {
            try
            {
                var validationResult = ValidateCredentials();

                if (validationResult.IsError)
                    return Result<AssetManagementADVolumeDTO[]>.AsError(validationResult);

                // Volume objects are gathered by FetchAllVolumeFromAd; the returned collection is
                // copied to an array for the Result.
                var adVolumeList = await Task.Run(() => FetchAllVolumeFromAd(progress), token);

                return Result<AssetManagementADVolumeDTO[]>.AsSuccess(adVolumeList.ToArray());
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal(nameof(FetchActiveDirectoryVolumeAsync), ex);
                return Result<AssetManagementADVolumeDTO[]>.FromException(ex);
            }
        }

        /// <summary>
        /// Fetches the active directory inet org person.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        public async Task<Result<AssetManagementADInetOrgPersonDTO[]>> FetchActiveDirectoryInetOrgPersonAsync(IProgress<string> progress, CancellationToken token)
        {
            try
            {
                var validationResult = ValidateCredentials();

                if (validationResult.IsError)
                    return Result<AssetManagementADInetOrgPersonDTO[]>.AsError(validationResult);

                // inetOrgPerson objects are gathered by FetchAllInetOrgPersonsFromAd under the
                // same validate, run and wrap pattern as the other fetches.
                var adInetOrgPersonList = await Task.Run(() => FetchAllInetOrgPersonsFromAd(progress), token);

                return Result<AssetManagementADInetOrgPersonDTO[]>.AsSuccess(adInetOrgPersonList.ToArray());
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal(nameof(FetchActiveDirectoryInetOrgPersonAsync), ex);
                return Result<AssetManagementADInetOrgPersonDTO[]>.FromException(ex);
            }
        }

        /// <summary>
        /// Fetches the active directory foreign security principal.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        public async Task<Result<AssetManagementADForeignSecurityPrincipalDTO[]>> FetchActiveDirectoryForeignSecurityPrincipalAsync(
            IProgress<string> progress, CancellationToken token)
        {
            try
            {
                var validationResult = ValidateCredentials();

                if (validationResult.IsError)
                    return Result<AssetManagementADForeignSecurityPrincipalDTO[]>.AsError(validationResult);

                // Foreign security principals come from FetchAllForeignSecurityPrincipalFromAd;
                // the cancellation token only guards the start of this task.
                var adForeignSecurityPrincipalInetOrgPersonList = await Task.Run(() => FetchAllForeignSecurityPrincipalFromAd(progress), token);

                return Result<AssetManagementADForeignSecurityPrincipalDTO[]>.AsSuccess(adForeignSecurityPrincipalInetOrgPersonList.ToArray());
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal(nameof(FetchActiveDirectoryForeignSecurityPrincipalAsync), ex);
                return Result<AssetManagementADForeignSecurityPrincipalDTO[]>.FromException(ex);
            }
        }

        /// <summary>
        /// Fetches the active directory builtin domain.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        public async Task<Result<AssetManagementADBuiltInDomainDTO[]>> FetchActiveDirectoryBuiltInDomainAsync(IProgress<string> progress, CancellationToken token)
        {
            try
            {
                var validationResult = ValidateCredentials();

                if (validationResult.IsError)
                    return Result<AssetManagementADBuiltInDomainDTO[]>.AsError(validationResult);

                // Built-in domain objects come from FetchAllBuiltInDomainFromAd, with progress
                // passed through to it.
                var adBuiltInDomainList = await Task.Run(() => FetchAllBuiltInDomainFromAd(progress), token);

                return Result<AssetManagementADBuiltInDomainDTO[]>.AsSuccess(adBuiltInDomainList.ToArray());
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal(nameof(FetchActiveDirectoryBuiltInDomainAsync), ex);
                return Result<AssetManagementADBuiltInDomainDTO[]>.FromException(ex);
            }
        }


        /// <summary>
        /// Searches all computers in AD.
        /// </summary>
        /// <returns>List of ActiveDirectoryComputerSearch objects</returns>
        public async Task<List<ActiveDirectoryComputerSearch>> SearchAllComputersAsync(IProgress<Tuple<string, int>> progress, CancellationToken token = default, string orgUnit = "", string filter = null)
        {
            // Unlike the Result-returning fetches, this method reports failure by throwing: every
            // exception is logged as Fatal and rethrown.
            try
            {
                var validationResult = ValidateCredentials();

                if (!validationResult.IsSuccess)
                {
                    // Any failed validation, including blank credentials, becomes a generic
                    // exception carrying the localized AuthenticationFailedCredentials text, so
                    // the original validation message is replaced.
                    throw new Exception(Resource.AuthenticationFailedCredentials);
                }

                // This is the only point where the token is checked; once the search starts,
                // cancellation is not seen.
                token.ThrowIfCancellationRequested();

                // Only an exactly empty orgUnit falls back to the domain root path; a null orgUnit
                // is not equal to string.Empty and is passed through as the path.
                var logonPath = orgUnit == string.Empty ? GetLdapPath(Domain, UserName, Password) : orgUnit;

                var de = new DirectoryEntry(logonPath, UserName, Password);

                // The caller's filter is appended without escaping and must be a complete
                // parenthesized clause; for example "(name=PC01)" gives
                // "(&(objectClass=computer)(name=PC01))".
                var searcher = new DirectorySearcher(de)
                {
                    Filter = string.IsNullOrEmpty(filter) ? "(objectClass=computer)" : "(&(objectClass=computer)" + filter + ")",
                    PageSize = Int32.MaxValue
                };

                // Reports a localized "preparing" step at 10; progress must not be null, or the
                // call throws and is logged and rethrown as above.
                progress.Report(new Tuple<string, int>(
                    BradefenLocalization.Instance.GetLocalizedString(nameof(Resource.PreparingSearch),
                        nameof(Resource.PreparingSearch)), 10));

                SearchResult resultColl = null;
                int totalCount = 0;
                // Failures inside SearchModel.AllComputers are logged under this method's name
                // only and turned into a null result instead of an exception.
                var computers = await Task.Run(async () =>
                {
                    try
                    {

                        return await SearchModel.AllComputers(searcher);
                    }
                    catch (Exception ex)
                    {
                        DocuBoardLogging.DocuBoardBllLogger.Error(nameof(SearchAllComputersAsync));
                        return null;
                    }
                });

                // May be null when the inner search failed, so callers must allow for a null list
                // as well as an exception.
                return computers;
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal(nameof(SearchAllComputersAsync), ex);
                throw;
            }
        }

        /// <summary>
        /// Escapes the LDAP filter special characters as a backslash followed by two hex digits, so
        /// a caller's value can only match literally; for example "a*(b)" becomes "a\2a\28b\29".
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            // Null and empty input are returned as given, so a null name still reaches the filter
            // string as nothing.
            if (string.IsNullOrEmpty(value))
                return value;

            // Starts at the input length; each escaped character adds two more, and the builder
            // grows as needed.
            var builder = new StringBuilder(value.Length);
            foreach (var c in value)
            {
                switch (c)
                {
                    // Backslash must itself be escaped, or a backslash in the input would be read
                    // by the server as the start of an escape sequence.
                    case '\\':
                        builder.Append(@"\5c");
                        break;
                    case '*':
                        builder.Append(@"\2a");
                        break;
                    case '(':
                        builder.Append(@"\28");
                        break;
                    case ')':
                        builder.Append(@"\29");
                        break;
                    // A NUL character cannot appear raw in a filter, so it is written as \00.
                    case '\0':
                        builder.Append(@"\00");
                        break;
                    default:
                        // All other characters, including non-ASCII ones, are copied unchanged.
                        builder.Append(c);
                        break;
                }
            }
            return builder.ToString();
        }
    }
}
