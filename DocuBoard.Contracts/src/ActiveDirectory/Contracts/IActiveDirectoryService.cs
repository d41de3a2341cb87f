/*
 * Contract for reading Active Directory objects and saving an organisational-unit DTO. Each fetch
 * call takes a string progress reporter and a cancellation token, and returns a Result holding an
 * array of one object kind. ValidateCredentials is the only method that is not asynchronous. The
 * refresh calls work on lists of customer I3Ds. GetAdOrganizationalUnitByAdTypeCustomerIdAsync
 * returns a Result-wrapped list of units for a customer, an optional unit id and a type.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActiveDirectory.DataObjects;
using DocuBoard.DataObjects.Enums;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.ActiveDirectory.Contracts
{
    public interface IActiveDirectoryService
    {
        /// <summary>
        /// The connection details live in these settable properties, since no fetch or search
        /// method takes a domain, user or password argument.
        /// </summary>
        string Domain {  get; set; }
        string UserName { get; set; }
        string Password { get; set; }

        Result ValidateCredentials();

        Task<Result<AssetManagementADUserDTO[]>> FetchAdUserInfoAsync(IProgress<string> progress, CancellationToken token);

        Task<Result<AssetManagementADGroupDTO[]>> FetchAdGroupInfoAsync(IProgress<string> progress, CancellationToken token);

        Task<Result<AssetManagementADContactDTO[]>> FetchActiveDirectoryContactsInfoAsync(IProgress<string> progress, CancellationToken token);

        Task<Result<AssetManagementADComputerDTO[]>> FetchActiveDirectoryDevicesInfoAsync(IProgress<string> progress, CancellationToken token);

        Task<Result<AssetManagementADVolumeDTO[]>> FetchActiveDirectoryVolumeAsync(IProgress<string> progress, CancellationToken token);

        Task<Result<AssetManagementADInetOrgPersonDTO[]>> FetchActiveDirectoryInetOrgPersonAsync(IProgress<string> progress, CancellationToken token);

        Task<Result<AssetManagementADForeignSecurityPrincipalDTO[]>> FetchActiveDirectoryForeignSecurityPrincipalAsync(IProgress<string> progress, CancellationToken token);

        Task<Result<AssetManagementADBuiltInDomainDTO[]>> FetchActiveDirectoryBuiltInDomainAsync(IProgress<string> progress, CancellationToken token);

        /// <summary>
        /// Unlike the other queries, this returns a plain list with no Result wrapper and reports
        /// progress as string-integer pairs. It defaults to no cancellation, an empty
        /// organisational unit and a null filter.
        /// </summary>
        Task<List<ActiveDirectoryComputerSearch>> SearchAllComputersAsync(IProgress<Tuple<string, int>> progress, CancellationToken token = default, string orgUnit = "", string filter = null);

        Task<Result<AssetManagementADOrganizationalUnitDTO>> GetAdDetailsByAdTypeAsync(AdTypesEnum adType, IProgress<string> progress, CancellationToken token, string orgUnit = "");

        Task<Result<AssetManagementADOrganizationalUnitDTO>> SaveAdOrganizatonalUnitRecursivlyAsync(AssetManagementADOrganizationalUnitDTO assetManagementAdOrganizationalUnitDto, CancellationToken token);

        Task<Result> RefreshAdUserGroupAssignments(IList<int> customerI3Ds);

        Task<Result> RefreshAdGroupToGroupAssignments(IList<int> customerI3Ds);

        Task<Result<List<AssetManagementADOrganizationalUnitDTO>>> GetAdOrganizationalUnitByAdTypeCustomerIdAsync(int customerI3D, int? organizationalUnitId, AdTypesEnum adType, CancellationToken token);
    }
}
