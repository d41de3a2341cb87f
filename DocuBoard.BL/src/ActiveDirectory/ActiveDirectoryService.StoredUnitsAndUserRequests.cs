/*
 * Reads stored organizational-unit trees from the asset-management store and handles account
 * requests against the live directory. The organizational-unit lookup walks down the tree
 * recursively. It attaches child objects of one requested type to each unit and descends only into
 * units that hold none. The account methods push synchronous directory work onto the thread pool
 * with Task.Run and return Result wrappers. The group reader turns raw directory search results
 * into group DTOs and reports progress as it goes. CheckUserName writes the instance's shared
 * _ldapPath field before its lookup starts.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Management.Automation;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using DocuBoard.BL.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.DataObjects.Entities;
using DocuBoard.DataObjects.Enums;
using DocuBoard.Inventory.Common;
using DocuBoard.Logging;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;
using TaldaLia.Bradefen.WebServices.Entities;

namespace DocuBoard.BL.ActiveDirectory;

public partial class ActiveDirectoryService : IActiveDirectoryService
{
    /// <summary>
    /// Builds one level of the organizational-unit tree under organizationalUnitId for a customer
    /// and loads children of the requested adType into each unit. It recurses below a unit only
    /// when that unit has no children of any type, and keeps only nested units that lead somewhere.
    /// </summary>
    public async Task<Result<List<AssetManagementADOrganizationalUnitDTO>>> GetAdOrganizationalUnitByAdTypeCustomerIdAsync(int customerI3D,int? organizationalUnitId,AdTypesEnum adType , CancellationToken token)
    {
        // Stays null when the store returns no units, so the method then reports success with null
        // Data rather than an empty list.
        List<AssetManagementADOrganizationalUnitDTO> adOrganizationalUnitList = null;
        try
        {
            // A new service instance is created on every call, including each recursive level.
            var service = new AssetManagementAdServerService();
            var filter = new AssetManagementADOrganizationalUnitFilter()
            {
                CustomerI3D = customerI3D,
                ParentI3D = organizationalUnitId,
            };
            var adOrganizationalUnitResult = await service.GetAssetManagementAdOrganizationalUnitByFilter(filter);
            if (adOrganizationalUnitResult.Data?.Result is not null && adOrganizationalUnitResult.Data.Result.Any())
            {
                // The "Builtin" split applies at every nested level too, because the recursive
                // call passes the same adType. Volume keeps only units named "Builtin", and every
                // other type drops them.
                if (adType == AdTypesEnum.Volume)
                {
                    adOrganizationalUnitList = adOrganizationalUnitResult.Data.Result.Where(f => f.Name == "Builtin").Select(f => f).ToList();
                }
                else
                {
                    adOrganizationalUnitList = adOrganizationalUnitResult.Data.Result.Where(f => f.Name != "Builtin").Select(f => f).ToList();
                }
                // One filter object is shared by all units in the loop. Each case sets
                // OrganizationalUnitI3D before its query, so every request carries the current
                // unit's id.
                var childFilter = new AssetManagementADChildFilter();
                for (int i = 0; i < adOrganizationalUnitList.Count; i++)
                {
                    Result<AssetManagementADChildResponseDTO> childResult;
                    // A collection is assigned only when the query returns items. An empty answer
                    // leaves the property as the organizational-unit query delivered it.
                    switch (adType)
                    {
                        case AdTypesEnum.BuiltInDomain:
                            childFilter.OrganizationalUnitI3D = adOrganizationalUnitList[i].I3D;
                            childResult = await service.GetAssetManagementAdBuiltInDomainByFilter(childFilter);
                            if (childResult.Data.BuiltInDomains is not null && childResult.Data.BuiltInDomains.Any())
                            {
                                adOrganizationalUnitList[i].ADBuiltInDomains = childResult.Data.BuiltInDomains;
                            }
                            break;
                        case AdTypesEnum.Computer:
                            childFilter.OrganizationalUnitI3D = adOrganizationalUnitList[i].I3D;
                            childResult = await service.GetAssetManagementAdComputerByFilter(childFilter);
                            if (childResult.Data.Computers !=null && childResult.Data.Computers.Any())
                            {
                                adOrganizationalUnitList[i].ADComputers = childResult.Data.Computers;
                            }
                            break;
                        case AdTypesEnum.Contact:
                            childFilter.OrganizationalUnitI3D = adOrganizationalUnitList[i].I3D;
                            childResult = await service.GetAssetManagementAdContactByFilter(childFilter);
                            if (childResult.Data.Contacts != null && childResult.Data.Contacts.Any())
                            {
                                adOrganizationalUnitList[i].ADContacts = childResult.Data.Contacts;
                            }
                            break;
                        case AdTypesEnum.ForeignSecurityPrincipal:
                            childFilter.OrganizationalUnitI3D = adOrganizationalUnitList[i].I3D;
                            childResult = await service.GetAssetManagementAdForeignSecurityPrincipalBy(childFilter);
                            if (childResult.Data.ForeignSecurityPrincipals != null && childResult.Data.ForeignSecurityPrincipals.Any())
                            {
                                adOrganizationalUnitList[i].ADForeignSecurityPrincipals = childResult.Data.ForeignSecurityPrincipals;
                            }
                            break;
                        case AdTypesEnum.Group:
                            childFilter.OrganizationalUnitI3D = adOrganizationalUnitList[i].I3D;
                            childResult = await service.GetAssetManagementAdGroupByFilter(childFilter);
                            if (childResult.Data.Groups != null && childResult.Data.Groups.Any())
                            {
                                adOrganizationalUnitList[i].ADGroups = childResult.Data.Groups;
                            }
                            break;
                        case AdTypesEnum.InetOrgPerson:
                            childFilter.OrganizationalUnitI3D = adOrganizationalUnitList[i].I3D;
                            childResult = await service.GetAssetManagementAdInetOrgPersonByFilter(childFilter);
                            if (childResult.Data.InetOrgPersons != null && childResult.Data.InetOrgPersons.Any())
                            {
                                adOrganizationalUnitList[i].ADInetOrgPersons = childResult.Data.InetOrgPersons;
                            }
                            break;
                        case AdTypesEnum.User:
                            childFilter.OrganizationalUnitI3D = adOrganizationalUnitList[i].I3D;
                            childResult = await service.GetAssetManagementAdUserByFilter(childFilter);
                            if (childResult.Data.Users != null && childResult.Data.Users.Any())
                            {
                                adOrganizationalUnitList[i].ADUsers = childResult.Data.Users;
                            }
                            break;
                        case AdTypesEnum.Volume:
                            childFilter.OrganizationalUnitI3D = adOrganizationalUnitList[i].I3D;
                            childResult = await service.GetAssetManagementAdVolumeByFilter(childFilter);
                            if (childResult.Data.Volumes != null && childResult.Data.Volumes.Any())
                            {
                                adOrganizationalUnitList[i].ADVolumes = childResult.Data.Volumes;
                            }
                            break;
                        // All queries nothing, so the recursion test below sees only the
                        // collections the unit already carried.
                        case AdTypesEnum.All:
                            break;
                    }

                    // Descends only when all eight collections are null or empty. For example,
                    // with adType User, a unit holding users keeps them and gets no nested units.
                    // A unit with no users is searched one level deeper instead.
                    if (adOrganizationalUnitList[i].ADBuiltInDomains == null || !adOrganizationalUnitList[i].ADBuiltInDomains.Any())
                    {
                        if (adOrganizationalUnitList[i].ADComputers == null || !adOrganizationalUnitList[i].ADComputers.Any())
                        {
                            if (adOrganizationalUnitList[i].ADContacts == null || !adOrganizationalUnitList[i].ADContacts.Any())
                            {
                                if (adOrganizationalUnitList[i].ADForeignSecurityPrincipals == null || !adOrganizationalUnitList[i].ADForeignSecurityPrincipals.Any())
                                {
                                    if (adOrganizationalUnitList[i].ADGroups == null || !adOrganizationalUnitList[i].ADGroups.Any())
                                    {
                                        if (adOrganizationalUnitList[i].ADInetOrgPersons == null || !adOrganizationalUnitList[i].ADInetOrgPersons.Any())
                                        {
                                            if (adOrganizationalUnitList[i].ADUsers == null || !adOrganizationalUnitList[i].ADUsers.Any())
                                            {
                                                if (adOrganizationalUnitList[i].ADVolumes == null || !adOrganizationalUnitList[i].ADVolumes.Any())
                                                {
                                                    // The recursive call uses the current unit's I3D as
                                                    // the parent, so the depth of recursion follows the
                                                    // depth of the empty part of the tree.
                                                    var nestOrganizationalUnitsResult = await GetAdOrganizationalUnitByAdTypeCustomerIdAsync(customerI3D, adOrganizationalUnitList[i].I3D, adType, token);
                                                    // A nested call that yields no units leaves
                                                    // OrganizationalUnits as it was.
                                                    if (nestOrganizationalUnitsResult != null && nestOrganizationalUnitsResult.Data != null && nestOrganizationalUnitsResult.Data.Count > 0)
                                                    {
                                                        // Keeps a nested unit if it has its own nested units
                                                        // or any non-empty child collection. For example, if
                                                        // nested units C (two users) and D (nothing, no
                                                        // nested units) come back, only C is attached.
                                                        // Dropping empty branches this way prunes the tree
                                                        // from the bottom up.
                                                        var filteredList = nestOrganizationalUnitsResult.Data.Where(f => (f.OrganizationalUnits != null && f.OrganizationalUnits.Any()) || 
                                                                                                             (f.ADBuiltInDomains != null && f.ADBuiltInDomains.Any()) ||
                                                                                                             (f.ADVolumes != null && f.ADVolumes.Any()) ||
                                                                                                             (f.ADUsers != null && f.ADUsers.Any()) ||
                                                                                                             (f.ADGroups != null && f.ADGroups.Any()) ||
                                                                                                             (f.ADForeignSecurityPrincipals != null && f.ADForeignSecurityPrincipals.Any()) ||
                                                                                                             (f.ADComputers != null && f.ADComputers.Any()) ||
                                                                                                             (f.ADInetOrgPersons != null && f.ADInetOrgPersons.Any()) ||
                                                                                                             (f.ADContacts != null && f.ADContacts.Any()));
                                                        adOrganizationalUnitList[i].OrganizationalUnits = filteredList.ToList();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // A failing nested call catches its own exception and comes back as a Result, so only
            // failures at this level are converted here.
            return Result<List<AssetManagementADOrganizationalUnitDTO>>.FromException(ex);
        }
       
        return Result<List<AssetManagementADOrganizationalUnitDTO>>.AsSuccess(adOrganizationalUnitList);
    }
    /// <summary>
    /// Reports through a Result whether the directory lookup for userName came back true. A false
    /// answer is rewritten as an availability message.
    /// </summary>
    public async Task<Result<bool>> CheckUserName(string userName)
    {
        try
        {
            // The path is rebuilt on every call from Domain alone and stored in the shared field
            // before the background lookup starts.
            _ldapPath = GetLdapPath(Domain, null, null);
            Result<bool> result = await Task.Run(() => FindByUserName(userName));
            if (result.IsSuccess)
            {
                // A true result is returned unchanged, keeping whatever message FindByUserName
                // attached.
                if (result.Data)
                {
                    return result;
                }

                // A false result becomes a success carrying false and a message such as "jdoe is
                // available".
                return Result<bool>.AsSuccess(false, userName + " is available");
            }
            // On failure, only the lookup's message is carried into the new error result.
            return Result<bool>.AsError(result.Message);
        }
        catch (Exception ex)
        {
            return Result<bool>.FromException(ex);
        }
    }

    public async Task<Result<List<string>>> GetSuggestionsAsync(string userName)
    {
        try
        {
            // Asks for three suggestions, and any exception thrown while producing them is wrapped
            // into the Result.
            Result<List<string>> suggestions = await Task.Run(() => GetUserNameSuggestions(userName, 3));
            return suggestions;
        }
        catch (Exception ex)
        {
            return Result<List<string>>.FromException(ex);
        }
    }

    public async Task<Result<List<string>>> GetGroupsAsync()
    {
        // Has no try/catch, so an exception from GetGroups surfaces through the awaited task
        // instead of a Result.
        return await Task.Run(() => GetGroups());
    }

    public string CreateEmailFromInput(string userName,string domain)
    {
        return userName  + '@' + domain + ".com";
    }

    public async Task<Result<ActiveDirectoryUser>> CreateUserAccountAsync(ActiveDirectoryUser newUserDetail)
    {
        // Exceptions from CreateUserAccount propagate through the task, as in the other Task.Run
        // wrappers here.
        return await Task.Run(() => CreateUserAccount(newUserDetail));
    }

    public async Task<Result<bool>> DisableUserAsync(string userName)
    {
        return await Task.Run(() => DisableUser(userName));
    }
   /// <summary>
   /// Runs the searcher and maps every result to a group DTO, carrying over identity, naming,
   /// update-sequence and timestamp attributes.
   /// </summary>
   private List<AssetManagementADGroupDTO> GetListOfActiveDirectoryGroupInfo(DirectorySearcher searcher, IProgress<string> progress)
    {
        var list = new List<AssetManagementADGroupDTO>();
        try
        {
            // progress is used without a null check, so callers must supply one.
            progress.Report("Start Collecting Group data");
            int counter = 0;
            // The using declaration disposes the result collection when the method leaves,
            // including on the rethrow path.
            using var searchResults = searcher.FindAll();
            foreach (SearchResult result in searchResults)
            {
                // The increment happens inside the interpolation, so the first report reads "Group
                // data gathered : 1".
                progress.Report($"Group data gathered : {counter += 1} ");
                var adGroupData = new AssetManagementADGroupDTO();
                DirectoryEntry entry = result.GetDirectoryEntry();
                var objectGuidValue = entry.TryGetValue<byte[]>("objectguid");
                // The binary objectguid attribute is turned into a Guid and later stored as its
                // standard hyphenated string.
                Guid guidValue = new Guid(objectGuidValue);
                var objectSidValue = entry.TryGetValue<byte[]>("objectsid");
                // The binary SID starts at offset 0 of the array and is stored in its "S-1-..."
                // string form.
                var sidValue = new SecurityIdentifier(objectSidValue, 0);
                adGroupData.Objectguid = Convert.ToString(guidValue);
                adGroupData.Objectsid = Convert.ToString(sidValue);
                adGroupData.GroupName = entry.TryGetValue<string>("name");
                adGroupData.SamAccountName = entry.TryGetValue<string>("samaccountname");
                adGroupData.Cn = entry.TryGetValue<string>("cn");
                adGroupData.DistinguishedName = entry.TryGetValue<string>("distinguishedname");
                // The update sequence numbers arrive as directory large-integer values and are
                // converted to long before formatting.
                var valueUsnChanged = ConvertLargeIntegerToLong(entry.Properties["usnchanged"].Value);
                var valueUsnCreated = ConvertLargeIntegerToLong(entry.Properties["usncreated"].Value);
                  // Formats as 16 uppercase hex digits with a prefix; for example 4096 becomes
                  // "USN-0000000000001000".
                  adGroupData.Usncreated = "USN-" + valueUsnCreated.ToString("X16");
                adGroupData.Usnchanged = "USN-" + valueUsnChanged.ToString("X16");
                
                var valueWhenChanged = entry.TryGetValue<string>("whenchanged");
                // A timestamp that fails to parse leaves the DTO property at its default instead
                // of failing the record.
                if (DateTime.TryParse(valueWhenChanged, out var parsedWhenChanged))
                {
                    adGroupData.Whenchanged = parsedWhenChanged;
                }
                var valueWhenCreated = entry.TryGetValue<string>("whencreated");
                if (DateTime.TryParse(valueWhenCreated, out var parsedWhenCreated))
                {
                    adGroupData.Whencreated = parsedWhenCreated;
                }
                list.Add(adGroupData);
            }
        }
        catch (Exception ex)
        {
            // The error is logged and rethrown, so groups already gathered are discarded and the
            // caller gets the exception.
            DocuBoardLogging.DocuBoardBllLogger.Fatal("Unexpected error ", ex);
            throw;
        }

        return list;
    }
}
