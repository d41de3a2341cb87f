/*
 * Looks up Active Directory details for one kind of directory node and returns them wrapped in a
 * Result. The single method checks the service credentials, resolves an LDAP path, opens a
 * DirectoryEntry with the service's UserName and Password, and passes it to
 * GetAdOrganisationalUnitByAdTypeAsync on a thread-pool task. The fetched DTO replaces the default
 * one only when at least one of its child collections has items. Exceptions are logged and
 * returned as error results, and the entry is disposed in finally on every path.
 */
using static DocuBoard.Common.Constants;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.DataObjects.Enums;
using DocuBoard.Inventory.Common;
using DocuBoard.Logging;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.DirectoryServices;
using DocuBoard.Common.Helper;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.BL.ActiveDirectory
{
    public partial class ActiveDirectoryService : IActiveDirectoryService
    {
        /// <summary>
        /// Returns an error result when credentials fail, a FromException result for any thrown
        /// exception, and otherwise success. A successful result can still hold an empty DTO when
        /// nothing was found.
        /// </summary>
        public async Task<Result<AssetManagementADOrganizationalUnitDTO>> GetAdDetailsByAdTypeAsync(AdTypesEnum adType, IProgress<string> progress, CancellationToken token, string orgUnit = "")
        {
            DirectoryEntry adRootEntry = null;
            DirectorySearcher searchRoleOu = null;
            SearchResultCollection collectedResult = null;
            // Default result for a successful call: an adType that falls to the default case, or a
            // lookup whose collections are all empty, returns this empty DTO rather than an error.
            var assetManagementAdOrganizationalUnitDto = new AssetManagementADOrganizationalUnitDTO();

            try
            {
                // Credentials are checked before any directory access, so a failure returns the
                // AuthenticationFailedCredentials error without opening an entry.
                if (ValidateCredentials().IsSuccess)
                {
                    // The OperationCanceledException thrown here is caught by the general catch
                    // below, so cancellation comes back as a FromException result logged at Fatal
                    // level, not as a thrown exception.
                    token.ThrowIfCancellationRequested();

                    // A non-blank orgUnit is used directly as the path, except for the enum names
                    // "ASCo" and "ASRole". Those, and any blank or whitespace orgUnit, are
                    // resolved through GetLdapPath.
                    var ldapPath = (!string.IsNullOrWhiteSpace(orgUnit) && !adType.ToString().Equals("ASCo") &&
                                    !adType.ToString().Equals("ASRole"))
                        ? orgUnit
                        : GetLdapPath(Domain, orgUnit, adType.ToString());
                    // Created only after the path is resolved. If credentials fail or path
                    // resolution throws, it stays null, which is why the finally block uses
                    // null-conditional disposal.
                    adRootEntry = new DirectoryEntry(ldapPath, UserName, Password);

                    switch (adType)
                    {
                        case AdTypesEnum.SvEx:
                        case AdTypesEnum.AsX4D:
                            {
                                progress.Report($"Running Task ({adType}): {adRootEntry.TryGetValue<string>(AdPropertyConstant.NameAttribute)}");

                                // Only this branch also passes the token to Task.Run, so a token
                                // cancelled before the task starts cancels the await itself. The
                                // other branches pass it only to the inner call.
                                var svExAdDetails = await Task.Run(() => GetAdOrganisationalUnitByAdTypeAsync(adType, adRootEntry, progress, token), token);

                                // Because && binds tighter than ||, each pair is a null-guarded
                                // emptiness check. The fetched DTO is kept if any of these eight
                                // collections has an item; otherwise the default empty DTO stays.
                                if (svExAdDetails.OrganizationalUnits != null && svExAdDetails.OrganizationalUnits.Any()
                                    || svExAdDetails.ADForeignSecurityPrincipals != null && svExAdDetails.ADForeignSecurityPrincipals.Any()
                                    || svExAdDetails.ADBuiltInDomains != null && svExAdDetails.ADBuiltInDomains.Any()
                                    || svExAdDetails.ADComputers != null && svExAdDetails.ADComputers.Any()
                                    || svExAdDetails.ADContacts != null && svExAdDetails.ADContacts.Any()
                                    || svExAdDetails.ADGroups != null && svExAdDetails.ADGroups.Any()
                                    || svExAdDetails.ADInetOrgPersons != null && svExAdDetails.ADInetOrgPersons.Any()
                                    || svExAdDetails.ADUsers != null && svExAdDetails.ADUsers.Any())
                                {
                                    // A year at or below 1900 is treated as unset and replaced
                                    // with local time; for example, DateTime.MinValue (year 1)
                                    // becomes the current date and time.
                                    if (svExAdDetails.CreatedDate.Year <= 1900)
                                    {
                                        svExAdDetails.CreatedDate = DateTime.Now;
                                    }
                                    assetManagementAdOrganizationalUnitDto = svExAdDetails;
                                }

                                break;
                            }
                        case AdTypesEnum.Domain:
                        case AdTypesEnum.ASCo:
                        case AdTypesEnum.ASGp:
                        case AdTypesEnum.ASRole:
                        case AdTypesEnum.ASRoleArea:
                            {
                                // This branch first fills the DTO from the root entry's own
                                // properties. If the child lookup finds nothing, the caller still
                                // receives these properties instead of an empty DTO.
                                assetManagementAdOrganizationalUnitDto = GetPropertiesDetailsForAdOrganizationalUnit(adRootEntry, progress);
                                progress.Report($"Running Task ({adType}): {adRootEntry.TryGetValue<string>(AdPropertyConstant.NameAttribute)}");

                                var rootAdDetails = await Task.Run(() => GetAdOrganisationalUnitByAdTypeAsync(adType, adRootEntry, progress, token));

                                if (rootAdDetails.OrganizationalUnits != null && rootAdDetails.OrganizationalUnits.Any()
                                    || rootAdDetails.ADForeignSecurityPrincipals != null && rootAdDetails.ADForeignSecurityPrincipals.Any()
                                    || rootAdDetails.ADBuiltInDomains != null && rootAdDetails.ADBuiltInDomains.Any()
                                    || rootAdDetails.ADComputers != null && rootAdDetails.ADComputers.Any()
                                    || rootAdDetails.ADContacts != null && rootAdDetails.ADContacts.Any()
                                    || rootAdDetails.ADGroups != null && rootAdDetails.ADGroups.Any()
                                    || rootAdDetails.ADInetOrgPersons != null && rootAdDetails.ADInetOrgPersons.Any()
                                    || rootAdDetails.ADUsers != null && rootAdDetails.ADUsers.Any())
                                {
                                    if (rootAdDetails.CreatedDate.Year <= 1900)
                                    {
                                        rootAdDetails.CreatedDate = DateTime.Now;
                                    }
                                    // Replaces the property-based DTO built above with the fetched
                                    // one, so the caller sees whatever the fetched DTO holds.
                                    assetManagementAdOrganizationalUnitDto = rootAdDetails;
                                }

                                break;
                            }
                        case AdTypesEnum.ASST:
                            {
                                progress.Report($"Running Task ({adType}): {adRootEntry.TryGetValue<string>(AdPropertyConstant.NameAttribute)}");

                                var asstADOrganisationalUnitDetails = await Task.Run(() => GetAdOrganisationalUnitByAdTypeAsync(adType, adRootEntry, progress, token));

                                // Unlike the other branches, ASST also counts ADVolumes. A result
                                // that holds only volumes is kept here, while the same result
                                // would be discarded in the other cases.
                                if (asstADOrganisationalUnitDetails.OrganizationalUnits != null && asstADOrganisationalUnitDetails.OrganizationalUnits.Any()
                                    || asstADOrganisationalUnitDetails.ADForeignSecurityPrincipals != null && asstADOrganisationalUnitDetails.ADForeignSecurityPrincipals.Any()
                                    || asstADOrganisationalUnitDetails.ADBuiltInDomains != null && asstADOrganisationalUnitDetails.ADBuiltInDomains.Any()
                                    || asstADOrganisationalUnitDetails.ADComputers != null && asstADOrganisationalUnitDetails.ADComputers.Any()
                                    || asstADOrganisationalUnitDetails.ADContacts != null && asstADOrganisationalUnitDetails.ADContacts.Any()
                                    || asstADOrganisationalUnitDetails.ADGroups != null && asstADOrganisationalUnitDetails.ADGroups.Any()
                                    || asstADOrganisationalUnitDetails.ADInetOrgPersons != null && asstADOrganisationalUnitDetails.ADInetOrgPersons.Any()
                                    || asstADOrganisationalUnitDetails.ADUsers != null && asstADOrganisationalUnitDetails.ADUsers.Any()
                                    || asstADOrganisationalUnitDetails.ADVolumes != null && asstADOrganisationalUnitDetails.ADVolumes.Any())

                                {
                                    if (asstADOrganisationalUnitDetails.CreatedDate.Year <= 1900)
                                    {
                                        asstADOrganisationalUnitDetails.CreatedDate = DateTime.Now;
                                    }
                                    assetManagementAdOrganizationalUnitDto = asstADOrganisationalUnitDetails;
                                }

                                break;
                            }
                        // Enum values not listed above do no directory work and return success
                        // with the default empty DTO.
                        default:
                            break;
                    }
                }
                else
                {
                    return Result<AssetManagementADOrganizationalUnitDTO>.AsError(Properties.Resource.AuthenticationFailedCredentials);
                }
            }
            catch (Exception e)
            {
                // Every failure, including cancellation and errors from the inner lookup, is
                // logged at Fatal level before being turned into a result.
                DocuBoardLogging.DocuBoardBllLogger.Fatal($"{nameof(GetAdDetailsByAdTypeAsync)} got following exception: ", e);
                return Result<AssetManagementADOrganizationalUnitDTO>.FromException(e);
            }
            finally
            {
                collectedResult?.Dispose();
                searchRoleOu?.Dispose();
                // Releases the directory entry whether the method returned early, failed or
                // succeeded.
                adRootEntry?.Dispose();
            }

            // Reached both when a populated DTO was found and when the default empty DTO was kept.
            return Result<AssetManagementADOrganizationalUnitDTO>.AsSuccess(assetManagementAdOrganizationalUnitDto);
        }
    }
}
