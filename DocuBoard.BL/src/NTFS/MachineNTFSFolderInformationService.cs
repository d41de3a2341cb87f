/*
 * Builds an inventory of shared folders and their NTFS access rules across a list of machines,
 * running under impersonated credentials. GetSharedFoldersByMachinesAsync validates the filter,
 * pings each host and calls GetSharedDriveFolderListAsync for every reachable one. That method
 * lists the shares over WMI, records each share root with GetFolderPermission and then walks the
 * share with DirectorySearch. DirectorySearch recurses depth first, keeps only the permissions
 * that differ from the nearest recorded ancestor, and appends every entry to one shared
 * MachineFolderInformation.FolderInformationList, parents before their children. Each machine
 * yields its own Result, so one failing host does not stop the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using DocuBoard.BL.Localization;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.NTFS;
using DocuBoard.Contracts.NTFS.Contracts;
using DocuBoard.Contracts.NTFS.DataObjects;
using DocuBoard.Inventory.Common;
using DocuBoard.Logging;

namespace DocuBoard.BL.NTFS
{
    /// <summary>
    /// Holds no fields, so each call works only on its arguments and on the
    /// MachineFolderInformation it builds, and separate calls share no state.
    /// </summary>
    public class MachineNTFSFolderInformationService : IMachineNTFSFolderInformation
    {      
        /// <summary>
        /// Returns one inner Result per machine, in the order of MachineNames, wrapped in an outer
        /// Result. The outer Result is an error only on invalid input, on cancellation or on an
        /// unexpected exception. Per-machine failures, whether a failed ping or a failed WMI scan,
        /// become error entries in the list instead.
        /// </summary>
        public async Task<Result<List<Result<MachineFolderInformation>>>> GetSharedFoldersByMachinesAsync(SearchNTFSFolderFilter ntfsFolderFilter, IProgress<string> progress, CancellationToken token)
        {
            // Collects the per-machine results. A cancellation or exception discards this list and
            // returns only an error.
            var searchAllComputer = new List<Result<MachineFolderInformation>>();
            // The impersonation scope wraps validation and every machine scan, and it is disposed
            // on each return path, including the early cancellation and error returns inside it.
            using (new RemoteImpersonator(ntfsFolderFilter.DomainName, ntfsFolderFilter.Username, ntfsFolderFilter.Password))
            {
                try
                {         
                    // An empty string means the filter is valid. Otherwise the string is the
                    // message for the first missing item, returned unchanged as the error at the
                    // else branch.
                    var checkInputData = CheckSearchInputData(ntfsFolderFilter);
                    if (string.IsNullOrEmpty(checkInputData))
                    {
                        foreach (var computer in ntfsFolderFilter.MachineNames)
                        {
                            // Cancellation is checked before each machine and again after each
                            // scan, so a request made while a machine is being scanned takes
                            // effect only once that scan finishes.
                            if (token.IsCancellationRequested)
                            {
                                return Result<List<Result<MachineFolderInformation>>>.AsError(BradefenLocalization.Instance.GetLocalizedString(Message.CancelationInformation, Message.NTFSMessage));
                            }

                            // Pings the host first, so an unreachable machine is skipped without
                            // opening a WMI connection and gets an error entry that carries the
                            // ping status text.
                            var checkComputerNameOrIp = CheckComputerNameOrIP(computer.HostName);
                            if (checkComputerNameOrIp.IsSuccess)
                            {
                                Result<MachineFolderInformation> searchComputer =
                                    await GetSharedDriveFolderListAsync(computer.HostName,
                                            ntfsFolderFilter.DomainName,
                                            ntfsFolderFilter.Username,
                                            ntfsFolderFilter.Password,
                                            ntfsFolderFilter.CustomerI3D,
                                            computer.DeviceI3D,
                                                                        progress,
                                                                        token)
                                        ;

                                // After the scan the token is checked again. A scan that stopped
                                // early on cancellation still comes back as success with a partial
                                // list, and this check makes sure that partial result is not
                                // reported.
                                if (token.IsCancellationRequested)
                                {
                                    return Result<List<Result<MachineFolderInformation>>>.AsError(BradefenLocalization.Instance.GetLocalizedString(Message.CancelationInformation, Message.NTFSMessage));
                                }

                                // On a failed scan, the logged message is kept in an error Result.
                                // The placeholder carries only the host name, a null Id and a null
                                // folder list, so consumers must handle a null
                                // FolderInformationList.
                                if (searchComputer.IsError)
                                {
                                    DocuBoardLogging.DocuBoardBllLogger.Error(searchComputer.Message, searchComputer.Exception);
                                    var ntfsFolderComputer = new MachineFolderInformation
                                    {
                                        MachineName = computer.HostName,
                                        FolderInformationList = null
                                    };
                                    ntfsFolderComputer.Id = null;
                                    searchAllComputer.Add(Result<MachineFolderInformation>.AsError(searchComputer.Message, ntfsFolderComputer));
                                }
                                else
                                {
                                    searchAllComputer.Add(searchComputer);
                                }
                            }
                            else
                            {
                                // Same placeholder shape as a failed scan, but the message is the
                                // ping status or exception text from CheckComputerNameOrIP.
                                MachineFolderInformation searchComputerFailed = new MachineFolderInformation()
                                {
                                    FolderInformationList = null
                                };
                                searchComputerFailed.Id = null;
                                searchComputerFailed.MachineName = computer.HostName;
                                searchAllComputer.Add(Result<MachineFolderInformation>.AsError(checkComputerNameOrIp.Message, searchComputerFailed));
                            }
                        }
                    }
                    else
                    {
                        // Returns before any machine is contacted, so a bad filter produces no
                        // per-machine entries.
                        return Result<List<Result<MachineFolderInformation>>>.AsError(checkInputData);
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures outside the per-machine scan, such as an exception thrown
                    // by CheckComputerNameOrIP's caller path or by the impersonator scope's body,
                    // and turns them into an error Result after logging.
                    DocuBoardLogging.DocuBoardBllLogger.Error(Message.GeneralExceptionMessage, ex);
                    return Result<List<Result<MachineFolderInformation>>>.FromException(ex);
                }

            }

            // Reached only when every machine has been processed, whatever its individual outcome.
            return Result<List<Result<MachineFolderInformation>>>.AsSuccess(searchAllComputer);

        }

        /// <summary>
        /// Runs the blocking WMI and file-system work on a thread-pool thread and wraps the outcome
        /// in a Result. Any exception, including DNS failures in CheckLocalComputer and WMI connect
        /// errors, becomes an error Result instead of propagating.
        /// </summary>
        private async Task<Result<MachineFolderInformation>> GetSharedDriveFolderListAsync(string serverName, string domainName, string userName, string password, int customerId, int deviceI3D, IProgress<string> progress, CancellationToken token)
        {            
            bool isLocalComputer;
            try
            {
                // The token passed to Task.Run only stops the work from starting. Once it runs,
                // cancellation is noticed only by the per-share check inside the loop.
                MachineFolderInformation searchComputerInner = await Task.Run(() =>
                {
                    MachineFolderInformation searchComputer = new MachineFolderInformation();
                    //Each folder will be added into the FolderInformationData List with folder properties
                    progress.Report(Message.GetFolderListFromWMI);

                    ManagementScope managementScope;
                    // The local check also decides how each share's path is built further down,
                    // through isLocalComputer, which the lambda captures.
                    Result<bool> checkLocalComputer = CheckLocalComputer(serverName);
                    if (checkLocalComputer.IsSuccess)
                    {
                        // For the local machine the scope is built without ConnectionOptions, so
                        // the supplied credentials are not passed to WMI here.
                        managementScope = new ManagementScope(Message.WMIScopeConnection + serverName + Message.WMIScopeRootCIMv2ShareConnection);
                        isLocalComputer = true;
                    }
                    else
                    {
                        // For remote hosts, the user is qualified as domain plus Message.Antislash
                        // plus user name, and the WMI connection impersonates with privileges
                        // enabled.
                        var connOptions = new ConnectionOptions
                        {
                            Username = domainName + Message.Antislash + userName,
                            Password = password,
                            Impersonation = ImpersonationLevel.Impersonate,
                            Authentication = AuthenticationLevel.Default,
                            EnablePrivileges = true
                        }; 
                        managementScope =
                            new ManagementScope(Message.WMIScopeConnection + serverName + Message.WMIScopeRootCIMv2ShareConnection, connOptions);
                        isLocalComputer = false;
                    }


                    // Connect throws on failure. That exception leaves the lambda and is turned
                    // into an error Result by the outer catch.
                    managementScope.Connect();
                    var objectQuery = new ObjectQuery(Message.WMIShareQuery);
                    using (var managementObjectSearcher =
                        new ManagementObjectSearcher(managementScope, objectQuery))
                    using (var managementObjectCollection = managementObjectSearcher.Get())
                    {
                        searchComputer.MachineName = serverName;
                        searchComputer.FolderInformationList = new List<AssetManagementFolderInformationDTO>();

                        // Each returned object is one share. For every share that passes the name
                        // filter, the share root and then its whole subtree are added before the
                        // next share is read.
                        foreach (ManagementObject managementObject in managementObjectCollection)
                        {
                            // Stops between shares and returns what has been collected so far. The
                            // caller treats this as a success, so the outer method's post-scan
                            // token check is what discards it.
                            if (token.IsCancellationRequested)
                            {
                                return searchComputer;
                            }
                            var folderName = managementObject.TryGetValue<string>(Message.PropertyName);
                            var folderPath = managementObject.TryGetValue<string>(Message.PropertyPath);
                            // The values come from the share's Name, Path and Type properties.
                            // Shares whose name equals Message.Admin, Message.IPC or
                            // Message.Print, compared case-insensitively in the current culture,
                            // are skipped with their subtrees.
                            var folderType = managementObject.TryGetValue<string>(Message.PropertyType);

                            //Remove the Local Default Share Folder should be not part of the result
                            if (!folderName.Equals(Message.Admin, StringComparison.CurrentCultureIgnoreCase)
                                && !folderName.Equals(Message.IPC, StringComparison.CurrentCultureIgnoreCase)
                                && !folderName.Equals(Message.Print, StringComparison.CurrentCultureIgnoreCase)
                                )
                            {
                                // Folder Type
                                bool success = Enum.TryParse(folderType, out ShareFolderType type);

                                var foldersRightsData = new AssetManagementFolderInformationDTO();
                                foldersRightsData.FolderKeyValue = serverName; //Computer Name or IP Address
                                // A Type string that does not parse as ShareFolderType falls back
                                // to ShareFolderType.None. Subfolders inherit this type through
                                // DirectorySearch.
                                foldersRightsData.FolderType = success ? type : ShareFolderType.None; 
                                foldersRightsData.FolderName = folderName; //Folder Name
                                // A local share uses the path reported by WMI. A remote share gets
                                // a UNC-style path made of two Message.Antislash values, the
                                // server name, another Message.Antislash, and the share name with
                                // Message.AdminShare removed and trimmed. The same value is stored
                                // as the tag Location, which GetFolderPermission and
                                // DirectorySearch read.
                                foldersRightsData.FolderPath = isLocalComputer
                                    ? folderPath
                                    : Message.Antislash + Message.Antislash + serverName +
                                      Message.Antislash + folderName.Replace(Message.AdminShare, "").Trim(); //Folder Path/Location
                                foldersRightsData.FolderInformationTag = new AssetManagementFolderInformationTagDTO()
                                {
                                    Name = folderName,
                                    DeviceName = serverName,
                                    Location = isLocalComputer
                                        ? folderPath
                                        : Message.Antislash + Message.Antislash + serverName +
                                          Message.Antislash + folderName.Replace(Message.AdminShare, "").Trim(),
                                };
                                // A share root has no parent to compare against, so it is always
                                // flagged as differing from its parent and keeps all its
                                // permissions.
                                foldersRightsData.IsShareRoot = true; // There is no Parent
                                foldersRightsData.PermissionsNotEqualToParent = true;// Permissions are always different as there are no other permission to compare to as this is the root
                                foldersRightsData.DeviceI3D = deviceI3D;
                                foldersRightsData.CustomerI3D = customerId;
                                foldersRightsData.ParentTagInformation = null; // There is no Parent

                                progress.Report(BradefenLocalization.Instance.GetLocalizedString(Message.FolderCurrentItemInformation, Message.NTFSMessage) + folderName);

                                // Adds the root to the result list only if its location exists and
                                // has at least one access rule. The recursion below still runs
                                // when the root is not added.
                                GetFolderPermission(searchComputer, foldersRightsData);

                                // The root's own permissions seed the comparison for its direct
                                // children, whose ParentTagInformation is built from this root's
                                // FolderName and FolderPath.
                                progress.Report(BradefenLocalization.Instance.GetLocalizedString(Message.NTFSFolderSearchingMessage, Message.NTFSMessage) + foldersRightsData.FolderInformationTag.Location);
                                
                                //Start the Recursive Folder Iteration
                                DirectorySearch(foldersRightsData.FolderName, foldersRightsData.FolderInformationTag.Location, serverName, searchComputer, progress, deviceI3D, customerId, foldersRightsData.FolderType, foldersRightsData, foldersRightsData.FolderPermissions);
                            }
                        }
                    }
                    return searchComputer;
                }, token).ConfigureAwait(false);

                // A scan stopped by the in-loop cancellation check also lands here, as a success
                // with a partial list.
                return Result<MachineFolderInformation>.AsSuccess(searchComputerInner);

            }
            catch (OperationCanceledException ex)
            {
                // This catch matches a Task.Run that was cancelled before it started. It returns
                // an error Result without logging, unlike other exceptions.
                return Result<MachineFolderInformation>.FromException(ex);
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(Message.GeneralExceptionMessage, ex);
                return Result<MachineFolderInformation>.FromException(ex);
            }
        }

        /// <summary>
        /// Reads the directory's access rules into FolderPermissions and appends the DTO to the
        /// machine's list. Nothing is appended when the location is blank, missing, unreadable or
        /// has no rules, and in those cases FolderPermissions is left as it was.
        /// </summary>
        private void GetFolderPermission(MachineFolderInformation searchComputerInner,
            AssetManagementFolderInformationDTO assetManagementFolderInformationDto)
        {
            try
            {
                // Directory.Exists returns false when the path cannot be reached, so unreachable
                // paths are skipped silently, without logging.
                if (!string.IsNullOrWhiteSpace(assetManagementFolderInformationDto.FolderInformationTag.Location) &&
                    System.IO.Directory.Exists(assetManagementFolderInformationDto.FolderInformationTag.Location))
                {
                    var dInfo = new System.IO.DirectoryInfo(assetManagementFolderInformationDto.FolderInformationTag.Location);
                    var dSecurity = dInfo.GetAccessControl();
                    // Includes both explicit and inherited rules, and resolves identities as
                    // NTAccount names, which UserName stores.
                    var rules = dSecurity.GetAccessRules(true, true, typeof(NTAccount));
                    if (rules.Count > 0)
                    {
                        List<AssetManagementFolderPermissionDTO> permissions =
                            new List<AssetManagementFolderPermissionDTO>();
                        foreach (FileSystemAccessRule fsar in rules)
                        {
                            try
                            {
                                // A rule whose identity cannot be translated to a SID is logged
                                // and dropped, while the remaining rules are still processed.
                                SecurityIdentifier sid = (SecurityIdentifier)fsar.IdentityReference.Translate(typeof(SecurityIdentifier));
                                AssetManagementFolderPermissionDTO assetManagementFolderPermissionDto =
                                    new AssetManagementFolderPermissionDTO()
                                    {
                                        Permission = fsar.AccessControlType,
                                        PermissionType = fsar.FileSystemRights,
                                        UserName = fsar.IdentityReference.ToString(),
                                        AccountSid = sid.Value,
                                        AccountDomainSid = sid.AccountDomainSid?.Value
                                    };
                                // Two rules count as duplicates when Permission, PermissionType
                                // and UserName match. Only the first is kept. For example, an
                                // explicit and an inherited Allow/Modify entry for the same
                                // account give one DTO.
                                if (permissions.FirstOrDefault(k =>
                                    {
                                        if (k.Permission.Equals(assetManagementFolderPermissionDto.Permission))
                                        {
                                            return k.PermissionType.Equals(assetManagementFolderPermissionDto.PermissionType) && k.UserName.Equals(assetManagementFolderPermissionDto.UserName);
                                        }

                                        return false;
                                    }) == null)
                                {
                                    //Duplicate permissions are not added
                                    permissions.Add(assetManagementFolderPermissionDto);
                                }
                            }
                            catch (Exception ex)
                            {
                                DocuBoardLogging.DocuBoardBllLogger.Error(string.Format(Message.GetFolderAccessControlLOGString + searchComputerInner.MachineName) ,ex);
                            }
                        }
                        // The DTO is added by reference. DirectorySearch may later replace its
                        // FolderPermissions, and that change shows up in the stored list entry.
                        assetManagementFolderInformationDto.FolderPermissions =
                            permissions.ToArray();
                        //Add the info in the collection
                        searchComputerInner.FolderInformationList.Add(assetManagementFolderInformationDto);
                    }
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(string.Format(Message.GetSharedFolderLOGString + searchComputerInner.MachineName) , ex);
            }
        }

        /// <summary>
        /// Walks dirLocation recursively, depth first. Each accepted subdirectory is recorded and
        /// then searched before its next sibling. lastParentPermissions is the permission list of
        /// the nearest ancestor whose permissions were kept, and it is the baseline each child is
        /// compared against.
        /// </summary>
        private void DirectorySearch(string folderKeyValue, string dirLocation, string computer, MachineFolderInformation searchComputerInner, IProgress<string> progress, int deviceI3D, int customerId, ShareFolderType folderType, AssetManagementFolderInformationDTO parentTagInformation, IList<AssetManagementFolderPermissionDTO> lastParentPermissions)
        {
            string[] dirs = null;
            try
            {
                // Any failure to list subdirectories is logged by exception type, and the folder
                // is then treated as having no children.
                dirs = System.IO.Directory.GetDirectories(dirLocation);
            }
            catch(System.UnauthorizedAccessException ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(Message.FolderAccessDeniedMessage + computer + Message.OnTheFolder + dirLocation + Message.InTheSharedDrive + folderKeyValue, ex);
            }
            catch (System.IO.IOException ix)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(Message.IOExceptionMessage + computer + Message.OnTheFolder + dirLocation + Message.InTheSharedDrive + folderKeyValue, ix);
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(Message.GetSubFolderMessage + computer + Message.OnTheFolder + dirLocation + Message.InTheSharedDrive + folderKeyValue, ex);
            }

            // Each subdirectory has its own try block, so an error in one entry or its subtree is
            // logged and its siblings are still processed.
            if (dirs != null && dirs.Any())
            {
                foreach (string subDir in dirs)
                {
                    try
                    {
                        System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(subDir);
                        // Attributes must match one of these four combinations exactly. Any extra
                        // flag, such as Directory with Archive, System or ReparsePoint, skips that
                        // folder and everything under it.
                        if (di.Attributes == System.IO.FileAttributes.Directory
                            || di.Attributes == (System.IO.FileAttributes.ReadOnly | System.IO.FileAttributes.Directory)
                            || di.Attributes ==
                            (System.IO.FileAttributes.Hidden | System.IO.FileAttributes.Directory |
                             System.IO.FileAttributes.NotContentIndexed)
                            || di.Attributes ==
                            (System.IO.FileAttributes.ReadOnly | System.IO.FileAttributes.Hidden |
                             System.IO.FileAttributes.Directory | System.IO.FileAttributes.NotContentIndexed)
                        )
                        {
                            // The folder name is what follows the parent path, with
                            // Message.Antislash removed and trimmed. For example, a parent path P
                            // and subDir P + Message.Antislash + Docs give Docs.
                            string actualvalue = subDir.Substring(dirLocation.Length, subDir.Length - dirLocation.Length);
                            var foldersRightsData = new AssetManagementFolderInformationDTO();
                            // FolderKeyValue holds the parent's location, unlike share roots,
                            // where it holds the server name.
                            foldersRightsData.FolderKeyValue = dirLocation; //Location of the parent folder
                            foldersRightsData.FolderName = actualvalue.Replace(Message.Antislash, "").Trim(); //Folder Name
                            foldersRightsData.FolderPath = subDir; //Folder Path/Location
                            foldersRightsData.FolderType = folderType;
                            foldersRightsData.FolderInformationTag = new AssetManagementFolderInformationTagDTO()
                            {
                                Name = foldersRightsData.FolderName,
                                DeviceName = computer,
                                Location = foldersRightsData.FolderPath,
                            };
                            foldersRightsData.DeviceI3D = deviceI3D;
                            foldersRightsData.CustomerI3D = customerId;
                            // The parent tag copies only the parent's FolderName and FolderPath.
                            // For a local share root that FolderPath is the WMI path.
                            foldersRightsData.ParentTagInformation = new AssetManagementFolderInformationTagDTO()
                            {
                                Name = parentTagInformation.FolderName,
                                Location = parentTagInformation.FolderPath,
                            };

                            progress.Report(BradefenLocalization.Instance.GetLocalizedString(Message.SubFolderCurrentItemInformation, Message.NTFSFolderItemMessage) + Message.SubFolderCurrentItemSuffix);

                            // This may add the child to the list with its raw permissions. The
                            // equality check below can then empty them on the same stored object.
                            GetFolderPermission(searchComputerInner, foldersRightsData);
                            // Defaults to passing the ancestor's list down, so a child matching
                            // its parent is compared against the same baseline as its parent.
                            IList<AssetManagementFolderPermissionDTO> childParentPermissions = lastParentPermissions;
                            // If both lists are null, for example when neither folder could be
                            // read, they are equal and the child's permissions become an empty
                            // list.
                            if (PermissionListEqual(foldersRightsData.FolderPermissions, lastParentPermissions))
                            {
                                //Permissions equal to the parent are not kept
                                foldersRightsData.FolderPermissions = new List<AssetManagementFolderPermissionDTO>();
                            }
                            else
                            {
                                // Differing permissions become the new baseline for this folder's
                                // subtree, and only here is PermissionsNotEqualToParent set for a
                                // subfolder.
                                childParentPermissions = foldersRightsData.FolderPermissions;
                                foldersRightsData.PermissionsNotEqualToParent = true;
                            }

                            progress.Report(BradefenLocalization.Instance.GetLocalizedString(Message.NTFSSubFolderSearchingMessage, Message.NTFSFolderSearchMessage) + foldersRightsData.FolderInformationTag.Location);
                            // Recurses with this folder as the parent. Depth grows with the
                            // directory depth of the share.
                            DirectorySearch(foldersRightsData.FolderName, foldersRightsData.FolderPath, computer, searchComputerInner, progress, deviceI3D, customerId, foldersRightsData.FolderType, foldersRightsData, childParentPermissions);
                        }
                    }

                    catch (System.UnauthorizedAccessException ex)
                    {
                        DocuBoardLogging.DocuBoardBllLogger.Error(Message.FolderAccessDeniedMessage + computer + Message.OnTheFolder + subDir + Message.InTheSharedDrive + folderKeyValue, ex );
                    }
                    catch (System.IO.IOException ix)
                    {
                        DocuBoardLogging.DocuBoardBllLogger.Error(Message.IOExceptionMessage + computer + Message.OnTheFolder + subDir + Message.InTheSharedDrive + folderKeyValue, ix);
                    }
                    catch (Exception ex)
                    {
                        DocuBoardLogging.DocuBoardBllLogger.Error(Message.GetSubFolderMessage + computer + Message.OnTheFolder + subDir + Message.InTheSharedDrive + folderKeyValue, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Compares two permission lists regardless of order. Two nulls are equal, one null is not
        /// equal, lists of different counts are not equal, and two empty lists are equal.
        /// </summary>
        private bool PermissionListEqual(IList<AssetManagementFolderPermissionDTO> first,IList<AssetManagementFolderPermissionDTO> second)
        {
            // if one of the lists is null, they are only equal if both are null
            if (first == null || second == null)
                return first == second;
            // if count is not equal
            if (first.Count != second.Count)
                return false;
            if (first.Count == 0)
                return true;
            //order by accountsid as it cannot be null and there you have the cenrtal distinguishing feature
            first = first.OrderBy(x => x.AccountSid).ThenBy(x => x.PermissionType).ToList();
            // Both lists are sorted into new lists by AccountSid and then PermissionType, so the
            // caller's lists are not reordered. For example, [A:Read, B:Modify] and [B:Modify,
            // A:Read] both become [A:Read, B:Modify] and compare equal.
            second = second.OrderBy(x => x.AccountSid).ThenBy(x => x.PermissionType).ToList();
            
            // After sorting, entries are compared position by position, and the first mismatch
            // ends the comparison with false.
            for (int i = 0; i < first.Count; i++)
            {
                AssetManagementFolderPermissionDTO firstDto = first[i];
                AssetManagementFolderPermissionDTO secondDto = second[i];
                bool isEqual = PermissionDtoEqual(firstDto, secondDto);
                if (!isEqual)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Two entries are equal only when all five fields match. The string fields use ordinal,
        /// case-sensitive equality, and two nulls are equal.
        /// </summary>
        private bool PermissionDtoEqual(AssetManagementFolderPermissionDTO first,
            AssetManagementFolderPermissionDTO second)
        {
            if (first == null ||  second == null)
                return first == second;
            if (first.AccountSid == second.AccountSid && first.PermissionType == second.PermissionType &&
                first.AccountDomainSid == second.AccountDomainSid &&
                first.Permission == second.Permission && first.UserName == second.UserName)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Converts the different permission values to string
        /// </summary>
        /// <param name="value">Permission Value</param>
        /// <returns></returns>
        private string GetActualValue(FileSystemRights value)
        {
            // Starts from Read's name, so a value that matches no case and none of the three
            // message strings in the default branch returns "Read".
            string actualvalue = FileSystemRights.Read.ToString();
            switch (value)
            {
                case FileSystemRights.AppendData:
                    actualvalue = FileSystemRights.AppendData.ToString();
                    break;
                case FileSystemRights.ChangePermissions:
                    actualvalue = FileSystemRights.ChangePermissions.ToString();
                    break;
                case FileSystemRights.Delete:
                    actualvalue = FileSystemRights.Delete.ToString();
                    break;
                case FileSystemRights.DeleteSubdirectoriesAndFiles:
                    actualvalue = FileSystemRights.DeleteSubdirectoriesAndFiles.ToString();
                    break;
                case FileSystemRights.ExecuteFile:
                    actualvalue = FileSystemRights.ExecuteFile.ToString();
                    break;
                case FileSystemRights.FullControl:
                    actualvalue = FileSystemRights.FullControl.ToString();
                    break;
                case FileSystemRights.Modify:
                    actualvalue = FileSystemRights.Modify.ToString();
                    break;
                case FileSystemRights.Read:
                    actualvalue = FileSystemRights.Read.ToString();
                    break;
                case FileSystemRights.ReadAndExecute:
                    actualvalue = FileSystemRights.ReadAndExecute.ToString();
                    break;
                case FileSystemRights.ReadAttributes:
                    actualvalue = FileSystemRights.ReadAttributes.ToString();
                    break;
                case FileSystemRights.ReadData:
                    actualvalue = FileSystemRights.ReadData.ToString();
                    break;
                case FileSystemRights.ReadExtendedAttributes:
                    actualvalue = FileSystemRights.ReadExtendedAttributes.ToString();
                    break;
                case FileSystemRights.ReadPermissions:
                    actualvalue = FileSystemRights.ReadPermissions.ToString();
                    break;
                case FileSystemRights.Synchronize:
                    actualvalue = FileSystemRights.Synchronize.ToString();
                    break;
                case FileSystemRights.TakeOwnership:
                    actualvalue = FileSystemRights.TakeOwnership.ToString();
                    break;
                case FileSystemRights.Write:
                    actualvalue = FileSystemRights.Write.ToString();
                    break;
                case FileSystemRights.WriteAttributes:
                    actualvalue = FileSystemRights.WriteAttributes.ToString();
                    break;
                case FileSystemRights.WriteData:
                    actualvalue = FileSystemRights.WriteData.ToString();
                    break;
                case FileSystemRights.WriteExtendedAttributes:
                    actualvalue = FileSystemRights.WriteExtendedAttributes.ToString();
                    break;
                default:
                    // Combined flag values have no case of their own, so the default branch
                    // matches their ToString text against three message constants and maps them to
                    // one or two names joined by Message.FileCommaSeparator.
                    if (value.ToString() == Message.FileFullControl)
                    {
                        actualvalue = FileSystemRights.FullControl.ToString();
                    }
                    else if (value.ToString() == Message.FileModify)
                    {
                        actualvalue = FileSystemRights.Modify.ToString() + Message.FileCommaSeparator +
                                      FileSystemRights.Synchronize.ToString();
                    }
                    else if (value.ToString() == Message.FileRaE)
                    {
                        actualvalue = FileSystemRights.ReadAndExecute.ToString() + Message.FileCommaSeparator +
                                      FileSystemRights.Synchronize.ToString();
                    }
                    break;
            }

            return actualvalue;
        }

        /// <summary>
        /// Checks the filter fields in a fixed order, machines, domain, user name, then password,
        /// and returns only the message for the first one that is missing or empty.
        /// </summary>
        private string CheckSearchInputData(SearchNTFSFolderFilter ntfsFolderFilter)
        {
            // Stays empty when every check passes, which the caller reads as valid input.
            string checkInputData = string.Empty;
            if (ntfsFolderFilter.MachineNames == null || ntfsFolderFilter.MachineNames.Count == 0)
            {
                checkInputData = Message.NoMachineMessage;
            }
            else if (string.IsNullOrEmpty(ntfsFolderFilter.DomainName))
            {
                checkInputData = Message.NoNetworkDomainMessage;
            }
            else if (string.IsNullOrEmpty(ntfsFolderFilter.Username))
            {
                checkInputData = Message.NoUserNameMessage;
            }
            else if (string.IsNullOrEmpty(ntfsFolderFilter.Password))
            {
                checkInputData = Message.NoPasswordMessage;
            }

            return checkInputData;
        }

        /// <summary>
        /// Treats a host as local when its first IPv4 address equals the first IPv4 address of
        /// Environment.MachineName. Not being local is reported as an error Result, not as a false
        /// value.
        /// </summary>
        private Result<bool> CheckLocalComputer(string computer)
        {
            //First we check if the computer is the local machine or not
            //IpAddress of the local Machine is being compared with IpAddress of the resources
            string ipOfAGivenMachine = Dns.GetHostAddresses(computer).First(x => x.AddressFamily == AddressFamily.InterNetwork).ToString();
            // First throws when either name has no IPv4 address, and GetHostAddresses throws for
            // an unresolvable name. Both propagate to GetSharedDriveFolderListAsync, which turns
            // them into an error Result.
            string ipOfTheLocalMachine = Dns.GetHostAddresses(Environment.MachineName).First(x => x.AddressFamily == AddressFamily.InterNetwork).ToString();

            // Compares only the first IPv4 address on each side, so a host reached through another
            // of the local machine's addresses is treated as remote.
            if (ipOfAGivenMachine == ipOfTheLocalMachine)
            {
                return Result<bool>.AsSuccess(true);
            }
            return Result<bool>.AsError(Message.NoLocalComputer);

        }

        /// <summary>
        /// Reports whether the host answers a single ping with the default timeout. Exceptions such
        /// as an unresolvable name become an error Result instead of being thrown.
        /// </summary>
        private Result CheckComputerNameOrIP(string computerNameOrIp)
        {
            try
            {
                using (var ping = new Ping())
                {
                    // Ping.Send blocks the calling thread. Here that is the caller's async flow,
                    // before any await.
                    var reply = ping.Send(computerNameOrIp);
                    // Success is decided by comparing the status name as text with
                    // Message.PingIpStatusSuccess. Any other status becomes the error message.
                    if (reply?.Status.ToString() == Message.PingIpStatusSuccess)
                    {
                        return Result.AsSuccess();
                    }

                    return Result.AsError(reply?.Status.ToString());
                }
            }
            catch (Exception ex)
            {
                // The exception becomes the Result, and the caller stores its message in that
                // machine's error entry.
                return Result.FromException(ex);
            }
        }

    }
}
