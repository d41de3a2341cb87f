using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Interfaces.DocuBoard.SNMP;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Contract for the SNMP part of asset management. Every call returns a Result wrapper, so
    /// failures come back as data rather than as exceptions, and callers must check the result
    /// before using its value. There are two SaveAssetManagementSnmpDetail overloads; the one
    /// taking customerId and an optional site id binds the detail to the customer of the active
    /// database connection.
    /// </summary>
    public interface IAssetManagementSnmpService
    {
        /// <summary>
        /// Service call wrapper to save Oid related data
        /// </summary>
        /// <param name="assetManagementSnmpOidInformationDtoList"><see cref="AssetManagementSNMPOidInformationDTO"/></param>
        /// <returns></returns>
        Task<Result> SaveOids(IList<AssetManagementSNMPOidInformationDTO> assetManagementSnmpOidInformationDtoList);
        /// <summary>
        /// Service call wrapper to get all snmp detail items from backend by filtering by given customer
        /// </summary>
        /// <param name="customerId">Id of customer to filter for</param>
        /// <returns></returns>
        Task<Result<List<AssetManagementSNMPDetailDTO>>> GetAllAssetManagementSnmpDetailByCustomer(int customerId);
        /// <summary>
        /// Service call wrapper to save all snmp detail items from backend by filtering by given customer
        /// </summary>
        /// <param name="assetManagementSnmpDetailDto">The snmp detail dto that will be saved</param>
        /// <returns></returns>
        Task<Result<AssetManagementSNMPDetailDTO>> SaveAssetManagementSnmpDetail(AssetManagementSNMPDetailDTO assetManagementSnmpDetailDto);
        /// <summary>
        /// Service call wrapper to set a devices snmp custom device type
        /// </summary>
        /// <param name="request"><see cref="SetSNMPDetailCustomDeviceTypeRequest"/></param>
        /// <returns></returns>
        Task<Result<AssetManagementSNMPDetailDTO>> SetSnmpDetailCustomDeviceType(SetSNMPDetailCustomDeviceTypeRequest request);
        /// <summary>
        /// Service call wrapper to get a distinct list of all snmp detail custom device types
        /// </summary>
        /// <returns></returns>
        Task<Result<List<string>>> GetAllSnmpDetailCustomDeviceTypes();
        /// <summary>
        /// Service call wrapper to set a devices snmp custom device name
        /// </summary>
        /// <param name="request"><see cref="SetSNMPDetailCustomDeviceTypeRequest"/></param>
        /// <returns></returns>
        Task<Result<AssetManagementSNMPDetailDTO>> SetSnmpDetailCustomDeviceName(SetSNMPDetailCustomDeviceTypeRequest request);
        /// <summary>
        /// Service call wrapper to get all snmp detail items from backend by filtering
        /// </summary>
        /// <param name="request"><see cref="GetAllAssetManagementSNMPDetailByCustomerRequest"/></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementSNMPDetailDTO>>> GetAllAssetManagementSnmpDetailByFilter(GetAllAssetManagementSNMPDetailByCustomerRequest request);
        /// <summary>
        /// Service call wrapper to save all snmp detail items from backend by filtering by given customer
        /// </summary>
        /// <param name="assetManagementSnmpDetailDto">The snmp detail dto that will be saved</param>
        /// <param name="customerId">Id of the current customer of the active database connection</param>
        /// <param name="customerSiteI3D">Id of the current customer site of the active database connection</param>
        /// <returns></returns>
        Task<Result<AssetManagementSNMPDetailDTO>> SaveAssetManagementSnmpDetail(AssetManagementSNMPDetailDTO assetManagementSnmpDetailDto, int customerId, int? customerSiteI3D = null);
        /// <summary>
        /// Removes every OID class that belongs to the given SNMP detail id, not one class by its
        /// own id. Call it before SaveAssetManagementSnmpOidClassList when a device's class set
        /// should be replaced rather than added to.
        /// </summary>
        Task<Result> DeleteAssetManagementSnmpOidClassFromSnmpDetailId(int snmpDetailI3D);
        /// <summary>
        /// Save a list of <see cref="AssetManagementSNMPOidClassDTO"/> via web service request
        /// to their respective service methods
        /// </summary>
        /// <param name="snmpOidClassDtos">The list of items to save</param>
        /// <returns></returns>
        Task<Result> SaveAssetManagementSnmpOidClassList(List<AssetManagementSNMPOidClassDTO> snmpOidClassDtos);
        /// <summary>
        /// Get a list of <see cref="AssetManagementSNMPOidClassDTO"/> by a certain snmp detail id
        /// </summary>
        /// <param name="snmpDetailId">The detail to select the oid classes from</param>
        /// <param name="token">A cancellation token</param>
        /// <returns></returns>
        Task<Result<List<AssetManagementSNMPOidClassDTO>>> GetAllAssetManagementSnmpOidClassBySnmpDetailId(int snmpDetailId, CancellationToken token);
        /// <summary>
        /// Saves the <see cref="AssetManagementSNMPOidClassDTO"/>
        /// </summary>
        /// <param name="assetManagementSnmpOidClassDto">The item to save</param>
        /// <returns></returns>
        Task<Result<AssetManagementSNMPOidClassDTO>> SaveAssetManagementSnmpOidClass(AssetManagementSNMPOidClassDTO assetManagementSnmpOidClassDto);

        #region SNMP - Oid OnlineDetection Repository

        /// <summary>
        /// Return all matching MonSNMPOidVendor objects matching the current filter
        /// </summary>
        /// <param name="filter"><see cref="SNMPVendorFilter"/></param>
        /// <returns></returns>
        Task<Result<List<MonSNMPOidVendorDTO>>> GetMonSNMPOidVendorsByFilter(SNMPVendorFilter filter);

        /// <summary>
        /// Save or update a <see cref="MonSNMPOidVendorDTO"/>
        /// </summary>
        /// <param name="vendor"></param>
        /// <returns></returns>
        Task<Result<MonSNMPOidVendorDTO>> SaveOrUpdateMonSNMPOidVendor(MonSNMPOidVendorDTO vendor);

        /// <summary>
        /// Deletes a single MonSNMPOidVendor by its id. The devices and settings in the same
        /// repository are separate records, and nothing in this signature says whether they go with
        /// it.
        /// </summary>
        Task<Result> DeleteMonSNMPOidVendor(int vendorI3D);

        /// <summary>
        /// Return all matching MonSNMPOidDevice objects matching the current filter
        /// </summary>
        /// <param name="filter"><see cref="SNMPDeviceFilter"/></param>
        /// <returns></returns>
        Task<Result<List<MonSNMPOidDeviceDTO>>> GetMonSNMPOidDevicesByFilter(SNMPDeviceFilter filter);

        /// <summary>
        /// Save or update a <see cref="MonSNMPOidDeviceDTO"/>
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        Task<Result<MonSNMPOidDeviceDTO>> SaveOrUpdateMonSNMPOidDevice(MonSNMPOidDeviceDTO device);

        /// <summary>
        /// Delete a MonSNMPOidDevice
        /// </summary>
        /// <param name="deviceI3D"></param>
        /// <returns></returns>
        Task<Result> DeleteMonSNMPOidDevice(int deviceI3D);

        /// <summary>
        /// Return all matching MonSNMPOidSetting objects matching the current filter
        /// </summary>
        /// <param name="filter"><see cref="SNMPSettingFilter"/></param>
        /// <returns></returns>
        Task<Result<List<MonSNMPOidSettingDTO>>> GetMonSNMPOidSettingsByFilter(SNMPSettingFilter filter);

        /// <summary>
        /// Save or update a <see cref="MonSNMPOidSettingDTO"/>
        /// </summary>
        /// <param name="oidSetting"></param>
        /// <returns></returns>
        Task<Result<MonSNMPOidSettingDTO>> SaveOrUpdateMonSNMPOidSetting(MonSNMPOidSettingDTO oidSetting);

        /// <summary>
        /// Delete a MonSNMPOidSetting
        /// </summary>
        /// <param name="oidSettingI3Ds"></param>
        /// <returns></returns>
        Task<Result> DeleteMonSNMPOidSettings(List<int> oidSettingI3Ds);
        #endregion
    }
}
