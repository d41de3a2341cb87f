/*
 * Saves an organizational unit tree and its directory content through a server-side service, and
 * forwards two refresh requests for group assignments. The save method stores the unit alone
 * first. It then uses the returned record's I3D and CustomerI3D to send each non-empty content
 * list once, recurses into each child with those keys, and finally sends the content lists a
 * second time, writing successful results back into the input object. One filter object is built
 * per call and reused for every content request in that unit. The save method reports failures as
 * Result values instead of throwing, and a failed child does not stop the parent's second pass.
 * The two refresh methods each create a fresh service and hand it the customer I3D list unchanged.
 */
using System;
using System.Collections.Generic;
using DocuBoard.BL.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.Bradefen;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;

namespace DocuBoard.BL.ActiveDirectory
{
    public partial class ActiveDirectoryService : IActiveDirectoryService
    {
        /// <summary>
        /// Returns one of three results: success carrying the same input object after its content
        /// lists have been replaced by saved results, an error if this unit's own save fails, or
        /// the last failing child's result. The input object and its children are changed in place:
        /// ParentI3D, CustomerI3D, cleared dates and written-back lists.
        /// </summary>
        public async Task<Result<AssetManagementADOrganizationalUnitDTO>> SaveAdOrganizatonalUnitRecursivlyAsync(AssetManagementADOrganizationalUnitDTO assetManagementAdOrganizationalUnitDto, CancellationToken token)
        {
            // A new service instance is created on every call, including each recursive child
            // call, so no service state is shared between levels of the tree.
            IAssetManagementAdServerService adServiceService = new AssetManagementAdServerService();
            // Reused for every content request in this unit, so properties set for one type stay
            // set when later types are sent. Only Type and the two keys are overwritten before
            // each request.
            AssetManagementADSaveFilterDTO assetManagementAdSaveFilterDto = new AssetManagementADSaveFilterDTO();
            // Holds the most recent failing child result and stays null when every child succeeds,
            // which lets the final return fall back to success.
            Result<AssetManagementADOrganizationalUnitDTO> failedChildResult = null;
            try
            {
                // With null input none of the block runs and execution reaches the final return,
                // giving success with null data.
                if (assetManagementAdOrganizationalUnitDto != null)
                {
                    //save first the structure and then the content

                    var saveStructOU = new AssetManagementADOrganizationalUnitDTO();
                    // A same-type AutoMapper map copies the input into a separate object, so the
                    // child list can be cleared for the unit save without touching the caller's
                    // tree. The configuration is built anew on every call, including every
                    // recursive one.
                    var mapper = new MapperConfiguration(cfg => cfg.CreateMap<AssetManagementADOrganizationalUnitDTO, AssetManagementADOrganizationalUnitDTO>()).CreateMapper();
                    mapper.Map(assetManagementAdOrganizationalUnitDto, saveStructOU);
                    // Cleared so the unit request carries only this unit's own fields. Children
                    // are saved separately by the recursion below, after their ParentI3D has been
                    // set.
                    saveStructOU.OrganizationalUnits = null;
                    // The returned Data supplies the I3D and CustomerI3D that all content requests
                    // and child units use. The input DTO's own ids are not used for them.
                    var assetManagementAdOrganizationalUnit = await adServiceService.SaveAssetManagementAdOrganizationalUnit(saveStructOU);
                    // If the unit save fails or returns no data, none of its content or children
                    // is saved, and the method returns a failure result.
                    if (assetManagementAdOrganizationalUnit.IsSuccess && assetManagementAdOrganizationalUnit.Data != null)
                    {
                        // First pass: each non-empty list is sent with this unit's keys, and the
                        // results are not inspected, so a failed request here neither stops the
                        // method nor changes the input. A null or empty list sends nothing for
                        // that type.
                        if (assetManagementAdOrganizationalUnitDto.ADBuiltInDomains != null && assetManagementAdOrganizationalUnitDto.ADBuiltInDomains.Count > 0)
                        {
                            assetManagementAdSaveFilterDto.BuiltInDomains = assetManagementAdOrganizationalUnitDto.ADBuiltInDomains;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADBuiltInDomain;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                        }

                        // Computers go out here with their dates as received. Years before 1990
                        // are only nulled later, before the second pass.
                        if (assetManagementAdOrganizationalUnitDto.ADComputers != null && assetManagementAdOrganizationalUnitDto.ADComputers.Count > 0)
                        {
                            assetManagementAdSaveFilterDto.Computers = assetManagementAdOrganizationalUnitDto.ADComputers;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADComputer;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                        }

                        if (assetManagementAdOrganizationalUnitDto.ADContacts != null && assetManagementAdOrganizationalUnitDto.ADContacts.Count > 0)
                        {
                            assetManagementAdSaveFilterDto.Contacts = assetManagementAdOrganizationalUnitDto.ADContacts;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADContact;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                        }

                        if (assetManagementAdOrganizationalUnitDto.ADForeignSecurityPrincipals != null && assetManagementAdOrganizationalUnitDto.ADForeignSecurityPrincipals.Count > 0)
                        {
                            assetManagementAdSaveFilterDto.ForeignSecurityPrincipals = assetManagementAdOrganizationalUnitDto.ADForeignSecurityPrincipals;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADForeignSecurityPrincipal;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                        }

                        if (assetManagementAdOrganizationalUnitDto.ADGroups != null && assetManagementAdOrganizationalUnitDto.ADGroups.Count > 0)
                        {
                            assetManagementAdSaveFilterDto.Groups = assetManagementAdOrganizationalUnitDto.ADGroups;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADGroup;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                        }

                        if (assetManagementAdOrganizationalUnitDto.ADInetOrgPersons != null && assetManagementAdOrganizationalUnitDto.ADInetOrgPersons.Count > 0)
                        {
                            assetManagementAdSaveFilterDto.InetOrgPersons = assetManagementAdOrganizationalUnitDto.ADInetOrgPersons;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADInetOgPerson;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                        }

                        // As with computers, users are sent here with their original WhenChanged
                        // and WhenCreated values.
                        if (assetManagementAdOrganizationalUnitDto.ADUsers != null && assetManagementAdOrganizationalUnitDto.ADUsers.Count > 0)
                        {
                            assetManagementAdSaveFilterDto.Users = assetManagementAdOrganizationalUnitDto.ADUsers;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADUser;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                        }

                        if (assetManagementAdOrganizationalUnitDto.ADVolumes != null && assetManagementAdOrganizationalUnitDto.ADVolumes.Count > 0)
                        {
                            assetManagementAdSaveFilterDto.Volumes = assetManagementAdOrganizationalUnitDto.ADVolumes;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADVolume;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                        }

                        #region Subordinate Organizational Units

                        // Children are saved after this unit's content has been sent once and
                        // before it is sent again below. Each child is awaited in turn. A failing
                        // child does not stop its siblings, but its failure is what this call
                        // returns.
                        if (assetManagementAdOrganizationalUnitDto.OrganizationalUnits?.Count > 0)
                        {
                            // Children run strictly one after another, depth first. A child's
                            // whole subtree, including both of its content passes, finishes before
                            // the next sibling starts.
                            foreach (var childAssetManagementAdOrgUnit in assetManagementAdOrganizationalUnitDto.OrganizationalUnits)
                            {
                                // Each child is linked to the saved parent's I3D and inherits its
                                // CustomerI3D, overwriting whatever the child carried. These
                                // values are set on the caller's objects, not on copies.
                                childAssetManagementAdOrgUnit.ParentI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                                childAssetManagementAdOrgUnit.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                                var childResult = await SaveAdOrganizatonalUnitRecursivlyAsync(childAssetManagementAdOrgUnit, token);
                                // Only errors are kept, and a later failure replaces an earlier
                                // one. For example, with children A, B and C where A and C fail,
                                // C's result is returned. A grandchild's failure arrives here as
                                // its parent's return value.
                                if (childResult.IsError)
                                    failedChildResult = childResult;
                            }
                        }

                        #endregion

                        #region Structure

                        // Second pass: the same list types are sent again in the same order. On
                        // success, the saved list from the result replaces the input's list, so
                        // the returned DTO holds what the service sent back. On failure the input
                        // list is left as it was.
                        if (assetManagementAdOrganizationalUnitDto.ADBuiltInDomains != null && assetManagementAdOrganizationalUnitDto.ADBuiltInDomains.Count > 0)
                        {
                            assetManagementAdSaveFilterDto.BuiltInDomains = assetManagementAdOrganizationalUnitDto.ADBuiltInDomains;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADBuiltInDomain;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            var result = await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                            if (result.IsSuccess)
                            {
                                // Written back only on success. A null Data here ends in the catch
                                // below, and by then the unit, its first pass and its children
                                // have already been saved.
                                assetManagementAdOrganizationalUnitDto.ADBuiltInDomains = result.Data.BuiltInDomains;
                            }
                        }

                        if (assetManagementAdOrganizationalUnitDto.ADComputers != null && assetManagementAdOrganizationalUnitDto.ADComputers.Count > 0)
                        {
                            // Dates with a year before 1990 are cleared before sending. A
                            // WhenChanged of 0001-01-01, the DateTime default, has year 1 and
                            // becomes null, while 1995-03-10 is kept. Null dates are left alone.
                            foreach (var x in assetManagementAdOrganizationalUnitDto.ADComputers)
                            {
                                if(x.WhenChanged.HasValue)
                                    if (x.WhenChanged.Value.Year < 1990) x.WhenChanged = null;
                                if (x.WhenCreated.HasValue)
                                    if (x.WhenCreated.Value.Year < 1990) x.WhenCreated = null;
                            }

                            assetManagementAdSaveFilterDto.Computers = assetManagementAdOrganizationalUnitDto.ADComputers;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADComputer;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            var result = await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                            if (result.IsSuccess)
                            {
                                assetManagementAdOrganizationalUnitDto.ADComputers = result.Data.Computers;
                            }
                        }

                        if (assetManagementAdOrganizationalUnitDto.ADContacts != null && assetManagementAdOrganizationalUnitDto.ADContacts.Count > 0)
                        {
                            assetManagementAdSaveFilterDto.Contacts = assetManagementAdOrganizationalUnitDto.ADContacts;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADContact;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            var result = await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                            if (result.IsSuccess)
                            {
                                assetManagementAdOrganizationalUnitDto.ADContacts = result.Data.Contacts;
                            }
                        }

                        if (assetManagementAdOrganizationalUnitDto.ADForeignSecurityPrincipals != null && assetManagementAdOrganizationalUnitDto.ADForeignSecurityPrincipals.Count > 0)
                        {
                            assetManagementAdSaveFilterDto.ForeignSecurityPrincipals = assetManagementAdOrganizationalUnitDto.ADForeignSecurityPrincipals;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADForeignSecurityPrincipal;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            var result = await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                            if (result.IsSuccess)
                            {
                                assetManagementAdOrganizationalUnitDto.ADForeignSecurityPrincipals = result.Data.ForeignSecurityPrincipals;
                            }
                        }

                        if (assetManagementAdOrganizationalUnitDto.ADInetOrgPersons != null && assetManagementAdOrganizationalUnitDto.ADInetOrgPersons.Count > 0)
                        {
                            assetManagementAdSaveFilterDto.InetOrgPersons = assetManagementAdOrganizationalUnitDto.ADInetOrgPersons;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADInetOgPerson;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            var result = await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                            if (result.IsSuccess)
                            {
                                assetManagementAdOrganizationalUnitDto.ADInetOrgPersons = result.Data.InetOrgPersons;
                            }
                        }

                        if (assetManagementAdOrganizationalUnitDto.ADUsers != null && assetManagementAdOrganizationalUnitDto.ADUsers.Count > 0)
                        {
                            // Same pre-1990 date clearing as for computers. The first pass above
                            // has already sent these users with their original dates.
                            foreach (var x in assetManagementAdOrganizationalUnitDto.ADUsers)
                            {
                                if(x.WhenChanged.HasValue)
                                    if (x.WhenChanged.Value.Year < 1990) x.WhenChanged = null;
                                if (x.WhenCreated.HasValue)
                                    if (x.WhenCreated.Value.Year < 1990) x.WhenCreated = null;
                            }

                            assetManagementAdSaveFilterDto.Users = assetManagementAdOrganizationalUnitDto.ADUsers;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADUser;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            var result = await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                            if (result.IsSuccess)
                            {
                                assetManagementAdOrganizationalUnitDto.ADUsers = result.Data.Users;
                            }
                        }

                        // Volumes are the last type. After this write-back the input object is
                        // complete and control falls through to the final return.
                        if (assetManagementAdOrganizationalUnitDto.ADVolumes != null && assetManagementAdOrganizationalUnitDto.ADVolumes.Count > 0)
                        {
                            assetManagementAdSaveFilterDto.Volumes = assetManagementAdOrganizationalUnitDto.ADVolumes;
                            assetManagementAdSaveFilterDto.Type = ADTypes.ADVolume;
                            assetManagementAdSaveFilterDto.OrganizationalUnitI3D = assetManagementAdOrganizationalUnit.Data.I3D;
                            assetManagementAdSaveFilterDto.CustomerI3D = assetManagementAdOrganizationalUnit.Data.CustomerI3D;
                            var result = await adServiceService.SaveAssetManagementAdOrganizationalUnitStructure(assetManagementAdSaveFilterDto);
                            if (result.IsSuccess)
                            {
                                assetManagementAdOrganizationalUnitDto.ADVolumes = result.Data.Volumes;
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        // A fixed message is returned, and the service result's own error details
                        // are not passed on.
                        return Result<AssetManagementADOrganizationalUnitDTO>.AsError("The organizational unit could not be saved.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in this unit, including one while writing back a second-pass
                // result, ends this call with a failure result. Exceptions in children stay inside
                // their own calls and come back as their failure results.
                return Result<AssetManagementADOrganizationalUnitDTO>.FromException(ex);
            }

            // An error from any child takes precedence over success. It is returned only after
            // this unit's second pass has completed, so the parent's content is saved even when a
            // child failed.
            return failedChildResult ?? Result<AssetManagementADOrganizationalUnitDTO>.AsSuccess(assetManagementAdOrganizationalUnitDto);
        }

        /// <summary>
        /// Creates a fresh service and returns its task without awaiting. This method adds no
        /// handling of its own, so anything the service throws or faults with reaches the caller
        /// unchanged.
        /// </summary>
        public Task<Result> RefreshAdUserGroupAssignments(IList<int> customerI3Ds)
        {
            IAssetManagementAdServerService adServiceService = new AssetManagementAdServerService();
            return adServiceService.RefreshADUserGroupAssignments(customerI3Ds);
        }

        /// <summary>
        /// Follows the same pattern as the user-group refresh, for group-to-group assignments. The
        /// customer list is passed through without checks, so null or empty input is left for the
        /// service to handle.
        /// </summary>
        public Task<Result> RefreshAdGroupToGroupAssignments(IList<int> customerI3Ds)
        {
            IAssetManagementAdServerService adServiceService = new AssetManagementAdServerService();
            return adServiceService.RefreshADGroupGroupAssignments(customerI3Ds);
        }
    }
}
