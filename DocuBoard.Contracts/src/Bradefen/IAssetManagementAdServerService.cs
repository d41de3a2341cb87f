/*
 * Declares the asynchronous contract for Active Directory inventory data kept per customer:
 * organizational units, users, groups, computers, built-in domains, contacts, foreign security
 * principals, InetOrgPerson entries and volumes. Every kind other than organizational units has a
 * read-all by customer id, a delete by entity id and a delete by customer. Organizational units
 * instead have a filtered read, a read-all, a single save, a structure save and a filtered delete.
 * Users and groups also expose membership lists by filter and a refresh that takes a list of
 * integers, and every call returns a Task wrapping a Result.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAssetManagementAdServerService
    {
        //Organizational Unit
        Task<Result<AssetManagementADOrganizationalUnitResponseDTO>> GetAssetManagementAdOrganizationalUnitByFilter(AssetManagementADOrganizationalUnitFilter assetManagementAdOrganizationalUnitFilter);
        /// <summary>
        /// Returns the same response DTO as the filtered read above rather than a plain list, so
        /// both organizational-unit reads are consumed the same way.
        /// </summary>
        Task<Result<AssetManagementADOrganizationalUnitResponseDTO>> GetAllAssetManagementAdOrganizationalUnitsByCustomer(int customerId);
        Task<Result<AssetManagementADOrganizationalUnitDTO>> SaveAssetManagementAdOrganizationalUnit(AssetManagementADOrganizationalUnitDTO assetManagementAdOrganizationalUnitDto);
        /// <summary>
        /// Takes and returns a save-filter DTO, unlike the single save above, which takes and
        /// returns one unit DTO.
        /// </summary>
        Task<Result<AssetManagementADSaveFilterDTO>> SaveAssetManagementAdOrganizationalUnitStructure(AssetManagementADSaveFilterDTO assetManagementAdSaveFilterDto);
        Task<Result> DeleteAssetManagementAdOrganizationalUnitByFilter(AssetManagementADOrganizationalUnitFilter assetManagementAdOrganizationalUnitFilter);

        //User
        Task<Result<List<AssetManagementADUserDTO>>> GetAllAssetManagementAdUserByCustomer(int customerId);
        /// <summary>
        /// Membership rows are chosen by an ADUserToGroupFilter instead of a customer id, unlike
        /// the user read above.
        /// </summary>
        Task<Result<List<AssetManagementADUserToGroupDTO>>> GetAdUserToGroupList(ADUserToGroupFilter filter);
        /// <summary>
        /// Takes a list of integers and returns a Result with no payload; the group refresh below
        /// has the same shape.
        /// </summary>
        Task<Result> RefreshADUserGroupAssignments(IList<int> assignments);

        //Group
        Task<Result<List<AssetManagementADGroupDTO>>> GetAllAssetManagementAdGroupByCustomer(int customerId);
        Task<Result<List<AssetManagementADGroupToGroupDTO>>> GetAdGroupToGroupList(ADGroupToGroupFilter filter);
        Task<Result> RefreshADGroupGroupAssignments(IList<int> assignments);

        //Computer
        Task<Result<List<AssetManagementADComputerDTO>>> GetAllAssetManagementAdComputerByCustomer(int customerId);
        /// <summary>
        /// Unlike the other per-kind reads, computers can also be read through a child filter,
        /// which returns a child response DTO instead of a list.
        /// </summary>
        Task<Result<AssetManagementADChildResponseDTO>> GetAssetManagementAdComputerByFilter(AssetManagementADChildFilter filter);

        //Built-In
        Task<Result<List<AssetManagementADBuiltInDomainDTO>>> GetAllAssetManagementAdBuiltInDomainByCustomer(int customerId);

        //Contact
        Task<Result<List<AssetManagementADContactDTO>>> GetAllAssetManagementAdContactByCustomer(int customerId);

        //ForeignSecurityPrincipal
        Task<Result<List<AssetManagementADForeignSecurityPrincipalDTO>>> GetAllAssetManagementAdForeignSecurityPrincipalByCustomer(int customerId);

        //InetOrgPerson
        Task<Result<List<AssetManagementADInetOrgPersonDTO>>> GetAllAssetManagementAdInetOrgPersonByCustomer(int customerId);

        //Volume
        Task<Result<List<AssetManagementADVolumeDTO>>> GetAllAssetManagementAdVolumeByCustomer(int customerId);

        //Misc
        Task<Result<bool>> MatchDomainWithCustomer(MatchDomainWithCustomerRequest request);
        /// <summary>
        /// Takes no argument, unlike the other reads here, which are scoped by customer id or by a
        /// filter.
        /// </summary>
        Task<Result<List<AssetManagementDomainDTO>>> GetAssetManagementDomains();

        //Delete entitys by I3D
        Task<Result> DeleteAssetManagementAdComputerById(int id);

        Task<Result> DeleteAssetManagementAdGroupById(int id);

        Task<Result> DeleteAssetManagementAdUserById(int id);

        Task<Result> DeleteAssetManagementAdContactById(int id);

        Task<Result> DeleteAssetManagementAdBuiltInDomainById(int id);

        Task<Result> DeleteAssetManagementAdSecurityPrincipalById(int id);

        Task<Result> DeleteAssetManagementAdVolumeById(int id);

        Task<Result> DeleteAssetManagemnetAdInetOrgPersonById(int id);

        //Delet entitys attached by customer I3D
        Task<Result> DeleteAssetManagementAdComputerFromCustomer(int id);

        /// <summary>
        /// The parameter is named id as in the ById deletes, so only the method name tells whether
        /// it selects one entity or a customer's entities.
        /// </summary>
        Task<Result> DeleteAssetManagementAdGroupFromCustomer(int id);

        Task<Result> DeleteAssetManagementAdUserFromCustomer(int id);

        Task<Result> DeleteAssetManagementAdContactFromCustomer(int id);

        Task<Result> DeleteAssetManagementAdBuiltInDomainFromCustomer(int id);

        Task<Result> DeleteAssetManagementAdSecurityPrincipalFromCustomer(int id);

        Task<Result> DeleteAssetManagementAdVolumeFromCustomer(int id);

        Task<Result> DeleteAssetManagementAdInetOrgPersonFromCustomer(int id);
    }
}
