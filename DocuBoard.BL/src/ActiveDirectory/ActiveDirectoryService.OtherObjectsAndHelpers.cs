/*
 * Reads three special Active Directory containers (foreign security principals, the builtin domain
 * and the Volume container) into flat DTOs, and builds a tree of organizational units by walking
 * the directory recursively. The three fetchers share one pattern: bind to a path from GetLdapPath
 * using the Domain, UserName and Password members, run a paged search, report a running count
 * through the progress callback, copy each attribute, and log and rethrow on failure.
 * ConvertLargeIntegerToLong turns the directory's 64-bit COM values into longs for those DTOs.
 * Ping and CheckCredentials are small helpers that report their outcome as a tuple or a Result.
 */
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.Properties;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.DataObjects.Enums;
using DocuBoard.Inventory.Common;
using DocuBoard.Logging;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices.Protocols;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;


namespace DocuBoard.BL.ActiveDirectory
{
    public partial class ActiveDirectoryService : IActiveDirectoryService
    {
        #region Methods

        /// <summary>
        /// Collects every foreignSecurityPrincipal object under the ForeignSecurityPrincipals
        /// container and returns one DTO per search hit, in the order the searcher yields them; an
        /// empty container gives an empty list.
        /// </summary>
        private List<AssetManagementADForeignSecurityPrincipalDTO> FetchAllForeignSecurityPrincipalFromAd(IProgress<string> progress)
        {
            var foreignSecurityPrincipalList = new List<AssetManagementADForeignSecurityPrincipalDTO>();
            try
            {
                // Used only to number the progress messages, so the first hit reports 1, the
                // second 2, and so on.
                var i = 0;
                progress.Report(Strings.ActiveDirectoryService_FetchAllForeignSecurityPrincipalFromAd__Collecting_Foreign_Security_Principals);
                // The empty second argument and the container name are passed through unchanged;
                // the resulting path is bound with the service's stored UserName and Password
                // rather than the caller's identity.
                var ldapPath = GetLdapPath(Domain, string.Empty, "ForeignSecurityPrincipals");
                using (var ou = new DirectoryEntry(ldapPath, UserName, Password))
                {
                    using (var search = new DirectorySearcher(ou))
                    {
                        search.Filter = "(objectClass=foreignSecurityPrincipal)";
                        // Any nonzero PageSize makes DirectorySearcher use paged retrieval, so
                        // hits beyond the server's per-query size limit are still returned across
                        // several pages.
                        search.PageSize = int.MaxValue;
                        var module = search.FindAll();

                        // The SearchResultCollection holds unmanaged resources, so it is disposed
                        // once the loop ends or an exception leaves it.
                        using (module)
                        {
                            foreach (SearchResult result in module)
                            {
                                progress.Report(string.Format(Strings.ActiveDirectoryService_FetchAllForeignSecurityPrincipalFromAd__Collecting_Users_in_Foreign_Security_Principals, ++i));
                                var foreignSecurityPrincipal = new AssetManagementADForeignSecurityPrincipalDTO();
                                var de = result.GetDirectoryEntry();
                                // objectClass is multi-valued; with several values Value is an
                                // object[], which is joined with semicolons, e.g. top and
                                // foreignSecurityPrincipal become "top;foreignSecurityPrincipal".
                                if (de.Properties["objectclass"].Value != null)
                                {
                                    try
                                    {
                                        var objectclasses = (object[])de.Properties["objectclass"].Value;
                                        foreignSecurityPrincipal.Objectclass = string.Join(";", objectclasses);
                                    }
                                    catch
                                    {
                                        // Reached when Value is a single string and the array cast
                                        // throws, so a one-class object still gets its class
                                        // recorded.
                                        foreignSecurityPrincipal.Objectclass = de.TryGetValue<string>("objectclass");
                                    }
                                }

                                foreignSecurityPrincipal.Cn = de.TryGetValue<string>("cn");
                                foreignSecurityPrincipal.Description = de.TryGetValue<string>("description");
                                foreignSecurityPrincipal.Distinguishedname = de.TryGetValue<string>("distinguishedname");
                                foreignSecurityPrincipal.Instancetype = de.TryGetValue<string>("instanceType");

                                // whenChanged and whenCreated are parsed from their string form;
                                // if the value is missing or unparsable, the DTO property keeps
                                // its default instead of failing the whole fetch.
                                if (DateTime.TryParse(de.TryGetValue<string>("whenChanged"), out var whenChangedDateTime))
                                {
                                    foreignSecurityPrincipal.Whenchanged = whenChangedDateTime;
                                }

                                if (DateTime.TryParse(de.TryGetValue<string>("whenCreated"), out var whenCreatedDateTime))
                                {
                                    foreignSecurityPrincipal.Whencreated = whenCreatedDateTime;
                                }

                                // uSNCreated and uSNChanged arrive as COM large-integer objects,
                                // so they are split into high and low parts by
                                // ConvertLargeIntegerToLong; a missing value becomes "0".
                                foreignSecurityPrincipal.Usncreated = Convert.ToString(this.ConvertLargeIntegerToLong(de.Properties["uSNCreated"].Value));

                                foreignSecurityPrincipal.Usnchanged = Convert.ToString(this.ConvertLargeIntegerToLong(de.Properties["uSNChanged"].Value));
                                foreignSecurityPrincipal.Showinadvancedviewonly = de.TryGetValue<string>("showInAdvancedViewOnly");
                                foreignSecurityPrincipal.Name = de.TryGetValue<string>("name");
                                // Here the raw Value is cast directly, so a null Value gives null
                                // bytes and the DTO falls back to Guid.Empty.
                                var objectGuidBytes = (byte[])de.Properties["objectGUID"].Value;
                                var objectGuid = objectGuidBytes != null ? new Guid(objectGuidBytes) : Guid.Empty;
                                foreignSecurityPrincipal.Objectguid = Convert.ToString(objectGuid);
                                foreignSecurityPrincipal.Systemflags = de.TryGetValue<string>("systemFlags");
                                foreignSecurityPrincipal.Objectcategory = de.TryGetValue<string>("objectCategory");
                                foreignSecurityPrincipal.Iscriticalsystemobject = de.TryGetValue<string>("isCriticalSystemObject");
                                foreignSecurityPrincipalList.Add(foreignSecurityPrincipal);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and rethrown, so callers never receive a partly filled
                // list from this method.
                DocuBoardLogging.DocuBoardBllLogger.Fatal(Strings.ActiveDirectoryService_FetchAllForeignSecurityPrincipalFromAd_Error_collecting_foreign_security_principals, ex);
                throw;
            }

            return foreignSecurityPrincipalList;
        }

        /// <summary>
        /// Reads the builtinDomain object or objects under the BuiltinDomain container into DTOs,
        /// following the same bind, paged search and per-hit copy steps as the foreign security
        /// principal fetch.
        /// </summary>
        private List<AssetManagementADBuiltInDomainDTO> FetchAllBuiltInDomainFromAd(IProgress<string> progress)
        {
            var builtInDomainList = new List<AssetManagementADBuiltInDomainDTO>();
            try
            {
                var i = 0;
                progress.Report(Strings.ActiveDirectoryService_FetchAllBuiltInDomainFromAd_Collecting_Built_In_Domain);
                var ldapPath = GetLdapPath(Domain, string.Empty, "BuiltinDomain");
                using (var ou = new DirectoryEntry(ldapPath, UserName, Password))
                {
                    using (var search = new DirectorySearcher(ou))
                    {
                        search.Filter = "(objectClass=builtinDomain)";
                        search.PageSize = int.MaxValue;
                        var module = search.FindAll();

                        using (module)
                        {
                            foreach (SearchResult result in module)
                            {
                                progress.Report(string.Format(Strings.ActiveDirectoryService_FetchAllBuiltInDomainFromAd_Collecting_Builtin_Domains, ++i));
                                var builtInDomain = new AssetManagementADBuiltInDomainDTO();
                                var de = result.GetDirectoryEntry();
                                // ADsPath is read here as a value of the bound entry; TryGetValue
                                // decides what comes back when it is absent.
                                builtInDomain.Adspath = de.TryGetValue<string>("ADsPath");
                                builtInDomain.Cn = de.TryGetValue<string>("cn");
                                // Creation time, lockout and password-age settings and the
                                // modified counts are stored as the raw 64-bit value in decimal
                                // text, not converted to dates or time spans, so any
                                // interpretation is left to the DTO's consumers.
                                builtInDomain.Creationtime = Convert.ToString(ConvertLargeIntegerToLong(de.Properties["creationTime"].Value));
                                builtInDomain.Distinguishedname = de.TryGetValue<string>("distinguishedName");
                                builtInDomain.Forcelogoff = Convert.ToString(this.ConvertLargeIntegerToLong(de.Properties["forceLogoff"].Value));
                                builtInDomain.Instancetype = de.TryGetValue<string>("instanceType");
                                builtInDomain.Iscriticalsystemobject = de.TryGetValue<string>("isCriticalSystemObject");
                                builtInDomain.Lockoutduration = Convert.ToString(ConvertLargeIntegerToLong(de.Properties["lockoutDuration"].Value));
                                builtInDomain.Lockoutobservationwindow = Convert.ToString(ConvertLargeIntegerToLong(de.Properties["lockOutObservationWindow"].Value));
                                builtInDomain.Lockoutthreshold = de.TryGetValue<string>("lockoutThreshold");
                                builtInDomain.Maxpwdage = Convert.ToString(this.ConvertLargeIntegerToLong(de.Properties["maxPwdAge"].Value));
                                builtInDomain.Minpwdage = Convert.ToString(this.ConvertLargeIntegerToLong(de.Properties["minPwdAge"].Value));
                                builtInDomain.Minpwdlength = de.TryGetValue<string>("minPwdLength");
                                builtInDomain.Modifiedcount = Convert.ToString(this.ConvertLargeIntegerToLong(de.Properties["modifiedCount"].Value));
                                builtInDomain.Modifiedcountatlastprom = Convert.ToString(this.ConvertLargeIntegerToLong(de.Properties["modifiedCountAtLastProm"].Value));
                                builtInDomain.Name = de.TryGetValue<string>("name");
                                builtInDomain.Nextrid = de.TryGetValue<string>("nextRid");
                                builtInDomain.Objectcategory = de.TryGetValue<string>("objectCategory");
                                if (de.Properties["objectClass"].Value != null)
                                {
                                    try
                                    {
                                        var objectclasses = (object[])de.Properties["objectClass"].Value;
                                        if (objectclasses != null)
                                        {
                                            builtInDomain.Objectclass = string.Join(";", objectclasses);
                                        }
                                    }
                                    catch
                                    {
                                        builtInDomain.Objectclass = de.TryGetValue<string>("objectClass");
                                    }
                                }

                                // Unlike the foreign security principal fetch, the GUID bytes are
                                // read through TryGetValue, and null bytes again fall back to
                                // Guid.Empty.
                                var objectGuidBytes = de.TryGetValue<byte[]>("objectGUID");
                                var objectGuid = objectGuidBytes != null ? new Guid(objectGuidBytes) : Guid.Empty;
                                builtInDomain.Objectguid = Convert.ToString(objectGuid);
                                var objectSidBytes = de.TryGetValue<byte[]>("objectSid");
                                // The SID bytes start at offset 0; Convert.ToString on a null
                                // SecurityIdentifier yields an empty string, otherwise the usual
                                // "S-1-..." text form is stored.
                                var objectSid = objectSidBytes != null ? new SecurityIdentifier(objectSidBytes, 0) : null;
                                builtInDomain.Objectsid = Convert.ToString(objectSid);
                                builtInDomain.Pwdhistorylength = de.TryGetValue<string>("pwdHistoryLength");
                                builtInDomain.Pwdproperties = de.TryGetValue<string>("pwdProperties");
                                builtInDomain.Showinadvancedviewonly = de.TryGetValue<string>("showInAdvancedViewOnly");
                                builtInDomain.Systemflags = de.TryGetValue<string>("systemFlags");
                                builtInDomain.Uascompat = de.TryGetValue<string>("uASCompat");
                                builtInDomain.Usnchanged = Convert.ToString(ConvertLargeIntegerToLong(de.Properties["uSNChanged"].Value));
                                builtInDomain.Usncreated = Convert.ToString(this.ConvertLargeIntegerToLong(de.Properties["uSNCreated"].Value));
                                if (DateTime.TryParse(de.TryGetValue<string>("whenChanged"), out var whenChangedDateTime))
                                {
                                    builtInDomain.Whenchanged = whenChangedDateTime;
                                }

                                if (DateTime.TryParse(de.TryGetValue<string>("whenCreated"), out var whenCreatedDateTime))
                                {
                                    builtInDomain.Whencreated = whenCreatedDateTime;
                                }

                                builtInDomainList.Add(builtInDomain);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal(Strings.ActiveDirectoryService_FetchAllBuiltInDomainFromAd_Error_collecting_builtin_domain, ex);
                throw;
            }

            return builtInDomainList;
        }

        /// <summary>
        /// Reads the Volume container and everything below it into volume DTOs. The attributes
        /// copied (subClassOf, governsID, systemPossSuperiors and similar) are taken exactly as the
        /// directory returns them.
        /// </summary>
        private List<AssetManagementADVolumeDTO> FetchAllVolumeFromAd(IProgress<string> progress)
        {
            var volumeList = new List<AssetManagementADVolumeDTO>();
            try
            {
                var i = 0;
                progress.Report(Strings.ActiveDirectoryService_FetchAllVolumeFromAd_Collecting_Volume);
                var ldapPath = GetLdapPath(Domain, string.Empty, "Volume");
                using (var ou = new DirectoryEntry(ldapPath, UserName, Password))
                {
                    using (var search = new DirectorySearcher(ou))
                    {
                        // No Filter is set, so the searcher's default "(objectClass=*)" with its
                        // default subtree scope applies, and the container entry itself is
                        // returned along with all its descendants.
                        search.PageSize = int.MaxValue;
                        var module = search.FindAll();

                        using (module)
                        {
                            foreach (SearchResult result in module)
                            {
                                progress.Report(string.Format(Strings.ActiveDirectoryService_FetchAllVolumeFromAd_Collecting_Volumes, ++i));
                                var volume = new AssetManagementADVolumeDTO();
                                var de = result.GetDirectoryEntry();
                                if (de.Properties["objectClass"].Value != null)
                                {
                                    try
                                    {
                                        var objectclasses = (object[])de.Properties["objectClass"].Value;
                                        if (objectclasses != null)
                                            volume.Objectclass = string.Join(";", objectclasses);
                                    }
                                    catch
                                    {
                                        volume.Objectclass = de.TryGetValue<string>("objectClass");
                                    }
                                }

                                volume.Cn = de.TryGetValue<string>("cn");
                                volume.Distinguishedname = de.TryGetValue<string>("distinguishedname");
                                volume.Instancetype = de.TryGetValue<string>("instanceType");
                                // whenCreated and whenChanged are kept as raw strings here,
                                // whereas the other fetchers parse them into DateTime.
                                volume.Whencreated = de.TryGetValue<string>("whenCreated");
                                volume.Whenchanged = de.TryGetValue<string>("whenChanged");
                                volume.Usncreated = Convert.ToString(ConvertLargeIntegerToLong(de.Properties["uSNCreated"].Value));
                                volume.Subclassof = de.TryGetValue<string>("subClassOf");
                                volume.Governsid = de.TryGetValue<string>("governsID");
                                volume.Rdnattid = de.TryGetValue<string>("rDNAttID");
                                volume.Usnchanged = Convert.ToString(ConvertLargeIntegerToLong(de.Properties["uSNChanged"].Value));
                                volume.Showinadvancedviewonly = de.TryGetValue<string>("showInAdvancedViewOnly");
                                volume.Admindisplayname = de.TryGetValue<string>("adminDisplayName");
                                volume.Admindescription = de.TryGetValue<string>("adminDescription");
                                volume.Objectclasscategory = de.TryGetValue<string>("objectClassCategory");
                                volume.Ldapdisplayname = de.TryGetValue<string>("lDAPDisplayName");
                                volume.Name = de.TryGetValue<string>("name");
                                var objectGuidBytes = de.TryGetValue<byte[]>("objectGUID");
                                var objectGuid = objectGuidBytes != null ? new Guid(objectGuidBytes) : Guid.Empty;
                                volume.Objectguid = Convert.ToString(objectGuid);

                                // schemaIDGUID is converted the same way as objectGUID: 16 bytes
                                // become a Guid, and missing bytes fall back to Guid.Empty.
                                var schemaIdGuidBytes = de.TryGetValue<byte[]>("schemaIDGUID");
                                var schemaIdGuid = schemaIdGuidBytes != null ? new Guid(schemaIdGuidBytes) : Guid.Empty;
                                volume.Schemaidguid = Convert.ToString(schemaIdGuid);

                                volume.Systemonly = de.TryGetValue<string>("systemOnly");
                                // systemPossSuperiors can be multi-valued, so it gets the same
                                // array join with a single-string fallback as objectClass.
                                if (de.Properties["systemPossSuperiors"].Value != null)
                                {
                                    try
                                    {
                                        var objectclasses = (object[])de.Properties["systemPossSuperiors"].Value;
                                        if (objectclasses != null) volume.Systemposssuperiors = string.Join(";", objectclasses);
                                    }
                                    catch
                                    {
                                        volume.Systemposssuperiors = de.TryGetValue<string>("systemPossSuperiors");
                                    }
                                }

                                volume.Systemmustcontain = de.TryGetValue<string>("systemMustContain");
                                volume.Defaultsecuritydescriptor = de.TryGetValue<string>("defaultSecurityDescriptor");
                                volume.Systemflags = de.TryGetValue<string>("systemFlags");
                                volume.Defaulthidingvalue = de.TryGetValue<string>("defaultHidingValue");
                                volume.Objectcategory = de.TryGetValue<string>("objectCategory");
                                volumeList.Add(volume);
                            }
                        }
                    }
                }
            }
            catch (DirectoryServicesCOMException)
            {
                // Any directory COM error ends the fetch quietly and returns whatever volumes were
                // collected before it, possibly none, without logging, whereas all other
                // exceptions are treated as fatal.
                return volumeList;
            }
            catch (Exception ex)
            {
                // Non-COM failures are logged and rethrown, so the caller sees them.
                DocuBoardLogging.DocuBoardBllLogger.Fatal(Strings.ActiveDirectoryService_FetchAllVolumeFromAd_Error_collecting_Volume, ex);
                throw;
            }

            return volumeList;
        }

        /// <summary>
        /// Converts an ADSI large-integer COM object to a long by reading its two 32-bit halves
        /// through late binding, since the object's type is only known at run time. A null input
        /// returns 0.
        /// </summary>
        private long ConvertLargeIntegerToLong(object largeInteger)
        {
            if (largeInteger != null)
            {
                var type = largeInteger.GetType();
                // HighPart carries the sign of the combined value and is shifted into the upper 32
                // bits.
                var highPart = (int)type.InvokeMember("HighPart", System.Reflection.BindingFlags.GetProperty, null, largeInteger, null);
                var lowPart = (int)type.InvokeMember("LowPart", System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Public, null, largeInteger, null);
                // LowPart is cast to uint so a negative low half does not sign-extend over the
                // high bits; e.g. HighPart 1 and LowPart -1 give 4294967296 | 4294967295 =
                // 8589934591, whereas without the cast the result would be -1.
                return ((long)highPart << 32) | (uint)lowPart;
            }

            // Missing attributes therefore appear as 0 in every DTO field built from this method.
            return 0;
        }

        /// <summary>
        /// Maps a Windows file-time value to a date. Zero, negative values, long.MaxValue and
        /// values at or above DateTime.MaxValue as a local file time all become DateTime.MaxValue.
        /// </summary>
        private DateTime? GetDateTimeFromLong(long date)
        {
            DateTime? convertedDate = null;
            // The first threshold uses ToFileTime, which treats DateTime.MaxValue as local time,
            // and the second uses ToFileTimeUtc; a value at or above both is already caught by
            // this branch.
            if (date == long.MaxValue || date <= 0 || DateTime.MaxValue.ToFileTime() <= date) convertedDate = DateTime.MaxValue;
            else if (DateTime.MaxValue.ToFileTimeUtc() > date) convertedDate = DateTime.FromFileTimeUtc(date);
            // Values in range are read as UTC, e.g. 116444736000000000 becomes 1970-01-01 00:00
            // UTC; anything matching neither branch returns null.
            return convertedDate;
        }

        /// <summary>
        /// Sends one ICMP echo to the given host string and returns whether it answered, with the
        /// replying address, or null when it did not.
        /// </summary>
        private Tuple<bool, IPAddress> Ping(string mac)
        {
            PingReply reply;
            bool result;
            IPAddress replyAddress = null;
            try
            {
                using (var ping = new Ping())
                {
                    try
                    {
                        // Ping.Send with only a host uses the default timeout; a reply with any
                        // status other than Success counts as unreachable.
                        reply = ping.Send(mac);
                        if (reply != null && reply.Status == IPStatus.Success)
                        {
                            result = true;
                            replyAddress = reply.Address;
                        }
                        else result = false;
                    }
                    catch
                    {
                        // Errors from Send, such as an unresolvable name, are swallowed and
                        // reported as false rather than thrown.
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside Send, such as creating or disposing the Ping, reach here;
                // they are logged with the host string and rethrown.
                DocuBoardLogging.DocuBoardBllLogger.Fatal(Strings.ActiveDirectoryService_Ping_FETHER____General_Error___ + mac, ex);
                throw;
            }

            return new Tuple<bool, IPAddress>(result, replyAddress);
        }

        /// <summary>
        /// Validates a username and password against the domain, or against the local machine when
        /// localMachine is true, and reports the outcome as a Result instead of throwing.
        /// </summary>
        private Result CheckCredentials(string username, string password, string domain, bool localMachine, ContextOptions? context = null)
        {
            try
            {
                using (var principalContext = this.CreatePrincipalContext(domain, localMachine))
                {
                    // With no options, ValidateCredentials uses the context's default binding; the
                    // options overload is used only on the retry below.
                    var result = context == null
                        ? principalContext.ValidateCredentials(username, password)
                        : principalContext.ValidateCredentials(username, password, context.Value);
                    return result
                        ? DocuBoard.Common.Helper.Result.AsSuccess()
                        : DocuBoard.Common.Helper.Result.AsError(string.Format(Resource.AuthenticationFailedUsernamePassword, Environment.NewLine));
                }
            }
            catch (DirectoryOperationException ex)
            {
                // A DirectoryOperationException on the first attempt triggers one retry with
                // Negotiate; the retry passes a non-null context, so a second failure takes the
                // else branch and the recursion stops after two attempts.
                if (context == null)
                {
                    // Try to validate using ContextOptions.Negotiate
                    return CheckCredentials(username, password, domain, localMachine, ContextOptions.Negotiate);
                }
                else
                {
                    DocuBoardLogging.DocuBoardBllLogger.Fatal(Resource.UnexpectedError, ex);
                    return DocuBoard.Common.Helper.Result.FromException(ex);
                }
            }
            catch (PrincipalServerDownException)
            {
                // An unreachable domain server maps to a dedicated error message and is not logged
                // as fatal.
                return DocuBoard.Common.Helper.Result.AsError(Resource.DomainServerError);
            }
            catch (Exception ex)
            {
                // Any other exception is logged and turned into a failed Result, so this method
                // never throws to its caller.
                DocuBoardLogging.DocuBoardBllLogger.Fatal(Resource.UnexpectedError, ex);
                return DocuBoard.Common.Helper.Result.FromException(ex);
            }
        }

        /// <summary>
        /// The machine context ignores the domain argument; the caller owns the returned context
        /// and must dispose it, as CheckCredentials does with using.
        /// </summary>
        private PrincipalContext CreatePrincipalContext(string domain, bool localMachine)
        {
            return localMachine ? new PrincipalContext(ContextType.Machine) : new PrincipalContext(ContextType.Domain, domain);
        }

        /// <summary>
        /// Builds the organizational unit DTO for one directory entry: it searches the entry's
        /// objects, hands them to GetListOfAdComponentByAdTypeAsync, then recurses into each direct
        /// child organizationalUnit and attaches the non-empty ones as OrganizationalUnits.
        /// </summary>
        private async Task<AssetManagementADOrganizationalUnitDTO> GetAdOrganisationalUnitByAdTypeAsync(AdTypesEnum adType, DirectoryEntry directoryEntry, IProgress<string> progress, CancellationToken token)
        {
            SearchResultCollection collectedResult = null;
            // Root uses Base scope, so only the entry itself is searched; every other type
            // searches the entry's direct children. Recursive calls keep the same adType, so under
            // Root each child OU is again searched at Base scope.
            var childSearch = new DirectorySearcher(directoryEntry, adType.GetEnumDescription(), null, adType == AdTypesEnum.Root ? System.DirectoryServices.SearchScope.Base : System.DirectoryServices.SearchScope.OneLevel);
            // The filter matches every object class, so the hits passed on are chosen only by the
            // scope set above.
            childSearch.Filter = "(objectClass=*)";
            childSearch.PageSize = int.MaxValue;
            childSearch.Asynchronous = true;
            try
            {
                // The blocking FindAll runs on a pool thread; the token only stops the task if
                // cancellation is requested before it starts, not while the search runs.
                var result = await Task.Run(() =>
                {
                    return childSearch.FindAll();
                }, token);
                collectedResult = result;

                // Task.Run unwraps the returned task, so the awaited value is the DTO that the
                // child OU list is attached to below.
                var assetManagementAdOrganizationalUnitDto = await Task.Run(() => GetListOfAdComponentByAdTypeAsync(adType, collectedResult, directoryEntry, progress, token));
                // A second one-level search finds only the direct child organizational units,
                // which drive the recursion.
                childSearch = new DirectorySearcher(directoryEntry, "(objectClass=organizationalUnit)", null, System.DirectoryServices.SearchScope.OneLevel)
                {
                    Asynchronous = true,
                    PageSize = int.MaxValue,
                };

                var filteredResult = await Task.Run(() =>
                {
                    return childSearch.FindAll();
                }, token);
                collectedResult = filteredResult;
                // With no child OUs, the DTO from GetListOfAdComponentByAdTypeAsync is returned as
                // it is.
                if (collectedResult.Count > 0)
                {
                    var organizationalUnitList = new List<AssetManagementADOrganizationalUnitDTO>();
                    foreach (SearchResult searchResult in collectedResult)
                    {
                        // Each child entry is disposed after its subtree has been built, because
                        // the recursive call binds and searches through it.
                        using (var ou = searchResult.GetDirectoryEntry())
                        {
                            // Child OUs are processed one after another, each awaited before the
                            // next starts, so the subtree is built depth-first in search order.
                            var organizationalUnit = await Task.Run(() => this.GetAdOrganisationalUnitByAdTypeAsync(adType, ou, progress, token));
                            // A child OU is kept only if at least one of its lists, including its
                            // own nested OUs, is non-null and non-empty, so empty branches are
                            // pruned from the tree.
                            if (organizationalUnit.OrganizationalUnits != null && organizationalUnit.OrganizationalUnits.Any() ||
                                organizationalUnit.ADForeignSecurityPrincipals != null && organizationalUnit.ADForeignSecurityPrincipals.Any() ||
                                organizationalUnit.ADBuiltInDomains != null && organizationalUnit.ADBuiltInDomains.Any() ||
                                organizationalUnit.ADComputers != null && organizationalUnit.ADComputers.Any() ||
                                organizationalUnit.ADContacts != null && organizationalUnit.ADContacts.Any() ||
                                organizationalUnit.ADGroups != null && organizationalUnit.ADGroups.Any() ||
                                organizationalUnit.ADInetOrgPersons != null && organizationalUnit.ADInetOrgPersons.Any() ||
                                organizationalUnit.ADUsers != null && organizationalUnit.ADUsers.Any())
                            {
                                organizationalUnitList.Add(organizationalUnit);
                            }
                        }
                    }

                    // OrganizationalUnits is assigned only when some child survived pruning;
                    // otherwise the DTO keeps whatever value it already had.
                    if (organizationalUnitList.Count > 0) { assetManagementAdOrganizationalUnitDto.OrganizationalUnits = organizationalUnitList; }
                }

                return assetManagementAdOrganizationalUnitDto;
            }
            catch (Exception e)
            {
                // Each level logs and rethrows, so a failure deep in the tree is logged once per
                // enclosing level before it reaches the caller.
                DocuBoardLogging.DocuBoardBllLogger.Fatal(Strings.ActiveDirectoryService_GetAdOrganisationalUnitByAdType_Error_getting_AD_organizational_unit, e);
                throw;
            }
            finally
            {
                // The finally block disposes the collection and searcher held at this point on
                // success, failure and cancellation alike.
                collectedResult?.Dispose();
                childSearch.Dispose();
            }
        }

        #endregion
    }
}
