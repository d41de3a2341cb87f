using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Check.DataObjects;

namespace DocuBoard.Contracts.Check.Contracts
{
    /// <summary>
    /// Contract for loading check data per device or customer. Unlike the Bradefen contracts, its
    /// members return their values directly rather than through a Result, and all but one are
    /// synchronous.
    /// </summary>
    public interface ICheckService
    {
        #region Check Public Methods

        /// <summary>
        /// Returns total available checks.
        /// </summary>
        /// <param name="checkJsonData">The check data to list.</param>
        /// <returns>A collection of check data with all available types.</returns>
        DataTable GetAllChecks(List<CheckJsonData> checkJsonData);

        /// <summary>
        /// Retrieve the devices for a particular customer.
        /// </summary>
        /// <param name="id">Customer id.</param>
        /// <returns>A collection of devices.</returns>
        IList<AssetManagementDeviceDTO> GetDevicesByCustomer(int id);

        /// <summary>
        /// Loads the patches check by I3D.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Collection of results of patches check by I3D</returns>
        AssetManagementPatchesCheckDTO LoadPatchesByDeviceId(int id);

        /// <summary>
        /// Loads the windows service check by I3D.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Collection of results of windows service check by i3D</returns>
        IList<AssetManagementWindowsServiceCheckDTO> LoadWindowsServiceByDeviceId(int id);

        /// <summary>
        /// Loads the hard drive check by I3D.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Collection of results of hard drive check by I3D</returns>
        IList<AssetManagementHardDriveCheckDTO> LoadHardDriveByDeviceId(int id);

        /// <summary>
        /// Loads the ping check by I3D.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Collection of results of ping check by I3D</returns>
        IList<AssetManagementPingCheckDTO> LoadPingByDeviceId(int id);

        /// <summary>
        /// Loads the antivirus check by I3D.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Collection of results of antivirus check by I3D</returns>
        AssetManagementAntivirusCheckDTO LoadAntivirusByDeviceId(int id);

        /// <summary>
        /// Loads the SNMP backups check by I3D.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Collection of results of SNMP backup check by I3D</returns>
        IList<AssetManagementSNMPBackupCheckDTO> LoadSnmpBackupByDeviceId(int id);

        /// <summary>
        /// Loads the SQL check by I3D.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Collection of results of SQL check by I3D</returns>
        IList<AssetManagementSQLServerCheckDTO> LoadSqlByDeviceId(int id);

        /// <summary>
        /// Loads the SQL check by configuration id.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Collection of results of SQL check by configuration id</returns>
        Task<IList<AssetManagementSQLServerCheckDTO>> LoadSqlByConfigurationId(int id);

        /// <summary>
        /// Loads the event log check by device and check Id.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <param name="checkId">The check identifier.</param>
        /// <returns>Collection of results of event log check by Device and Check Id</returns>
        AssetManagementEventLogCheckDTO LoadEventLogCheckByDeviceCheckId(int deviceId, int checkId = 0);


        /// <summary>
        /// Loads the power shell check by device and check Id.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <param name="checkId">The check identifier.</param>
        /// <returns>Collection of results of power shell check by Device and check Id</returns>
        AssetManagementPowerShellCheckDTO LoadPowerShellCheckByDeviceCheckId(int deviceId, int checkId = 0);

        /// <summary>
        /// Loads the ms backup check by device and check id.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <param name="checkId">The check identifier.</param>
        /// <returns>Collection of results of ms backup check by device and check id.</returns>
        AssetManagementMSBackupCheckDTO LoadMsBackupByDeviceCheckId(int deviceId, int checkId = 0);

        /// <summary>
        /// Loads the vendor backup check by I3D.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <returns>Collection of results of vendor backup check by I3D</returns>
        IList<AssetManagementBackupStatusCheckDTO> LoadVendorBackupByDeviceId(int deviceId);

        /// <summary>
        /// Loads the http check by I3D.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <returns>Collection of results of http check by I3D</returns>
        IList<AssetManagementHttpCheckDTO> LoadHttpCheckByDeviceId(int deviceId);
        #endregion
    }
}
