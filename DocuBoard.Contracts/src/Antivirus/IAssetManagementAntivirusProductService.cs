using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.AntiVirus
{
    /// <summary>
    /// Service contract for antivirus products, policies, policy deactivations, device
    /// configuration assignments, threats, scans and GData web content control whitelist requests.
    /// Most members wrap their payload in Result, so callers check the Result for failure rather
    /// than catching exceptions. The scan and scan result queries, the GData open action count, the
    /// whitelist request members and the policy save return the bare value, with no Result wrapper
    /// to inspect. Deleting products by filter returns the list of int identifiers that were
    /// removed, so callers can update their local lists. Policies are loaded without a filter, or
    /// singly by DeviceI3D. Device configuration assignments can be read by device, by filter as
    /// one object or a list, or deleted by I3D. Code that implements or mocks this contract must
    /// keep each member's return shape, because callers differ in whether they unwrap a Result.
    /// </summary>
    public interface IAssetManagementAntivirusProductService
    {
        /// <summary>
        /// Lädt die angeforderten <see cref="AssetManagementAntivirusProductDTO"/>-DTOs
        /// </summary>
        Task<Result<List<AssetManagementAntivirusProductDTO>>> GetAssetManagementAntivirusProducts(AssetManagementAntivirusProductFilter filter);

        /// <summary>
        /// Erstellt oder aktualisiert Objekte 
        /// </summary>
        Task<Result<List<AssetManagementAntivirusProductDTO>>> SaveOrUpdateAssetManagementAntivirusProducts(List<AssetManagementAntivirusProductDTO> products);

        /// <summary>
        ///   Löscht Objekt
        /// </summary>
        Task<Result<List<int>>> DeleteAssetManagementAntivirusProducts(AssetManagementAntivirusProductFilter filter);

        /// <summary>
        /// Lädt die Antivirus-Policies
        /// </summary>
        Task<Result<List<AssetManagementAntivirusPolicyDTO>>> GetAssetManagementAntivirusPolicies();

        /// <summary>
        /// Lädt Antivirus-Deviceconfiguration anhand der DeviceI3D.
        /// </summary>
        /// <param name="deviceI3D">DehiceI3D</param>
        Task<Result<AssetManagementAntivirusPolicyDTO>> GetAssetManagementAntivirusPolicyByDeviceI3D(int deviceI3D);

        /// <summary>
        /// Erstellt oder Aktualisiert 
        /// </summary>
        /// <param name="policy">Policy zum Speichern/Aktualisieren</param>
        Task<AssetManagementAntivirusPolicyDTO> SaveOrUpdateAssetManagementAntivirusPolicy(AssetManagementAntivirusPolicyDTO policy);

        /// <summary>
        ///   Löscht Objekt
        /// </summary>
        /// <param name="policyI3D">I3D der Policy</param>
        Task<Result> DeleteAssetManagementAntivirusPolicy(int policyI3D);

        /// <summary>
        ///   Gets a list of <see cref="AssetManagementAntivirusPolicyDeactivationDTO" /> objects
        /// </summary>
        /// <param name="filter">The <see cref="AssetManagementAntivirusPolicyDeactivationFilter" /></param>
        /// <returns>Returns a list of <see cref="AssetManagementAntivirusPolicyDeactivationDTO" /> objects</returns>
        Task<Result<List<AssetManagementAntivirusPolicyDeactivationDTO>>>
            GetAntivirusPolicyDeactivations(
                AssetManagementAntivirusPolicyDeactivationFilter filter);

        /// <summary>
        ///   Saves or updates a list of <see cref="AssetManagementAntivirusPolicyDeactivationDTO" /> objects
        /// </summary>
        /// <param name="listToSave">The list of <see cref="AssetManagementAntivirusPolicyDeactivationDTO" /> objects</param>
        /// <returns>Returns a list of <see cref="AssetManagementAntivirusPolicyDeactivationDTO" /> objects</returns>
        Task<Result<List<AssetManagementAntivirusPolicyDeactivationDTO>>>
            SaveOrUpdateAntivirusPolicyDeactivations(
                List<AssetManagementAntivirusPolicyDeactivationDTO> listToSave);

        /// <summary>
        ///   Deletes the objects that match the filter
        /// </summary>
        /// <param name="filter"><see cref="AssetManagementAntivirusPolicyDeactivationFilter" /> object</param>
        /// <returns>Returns a <see cref="Result" /></returns>
        Task<Result> DeleteAntivirusPolicyDeactivations(
            AssetManagementAntivirusPolicyDeactivationFilter filter);

        /// <summary>
        ///   Gets a list of <see cref="AntivirusDeviceConfigurationAssignmentDTO" /> objects
        /// </summary>
        /// <param name="filter">The <see cref="AntivirusDeviceConfigurationAssignmentFilter" /> object</param>
        /// <returns>
        ///   Returns a list of <see cref="AntivirusDeviceConfigurationAssignmentDTO" /> objects in
        ///   <see cref="Result" />
        /// </returns>
        Task<Result<List<AntivirusDeviceConfigurationAssignmentDTO>>>
            GetAntivirusPolicyAssignmentsByFilter(AntivirusDeviceConfigurationAssignmentFilter filter);

        /// <summary>
        ///   Saves or updates a list of <see cref="AntivirusDeviceConfigurationAssignmentDTO" /> objects
        /// </summary>
        /// <param name="assignments">The list of <see cref="AntivirusDeviceConfigurationAssignmentDTO" /> objects</param>
        /// <returns>
        ///   Returns a list of <see cref="AntivirusDeviceConfigurationAssignmentDTO" /> objects in
        ///   <see cref="Result" />
        /// </returns>
        Task<Result<List<AntivirusDeviceConfigurationAssignmentDTO>>>
            SaveOrUpdateAntivirusDeviceConfigurationAssignments(
                List<AntivirusDeviceConfigurationAssignmentDTO> assignments);

        /// <summary>
        ///   Gets an <see cref="AntivirusDeviceConfigurationAssignmentDTO" /> object by a devicei3d
        /// </summary>
        /// <param name="deviceI3D">The DeviceI3D</param>
        /// <returns>Returns an <see cref="AntivirusDeviceConfigurationAssignmentDTO" /> object in <see cref="Result" /></returns>
        Task<Result<AntivirusDeviceConfigurationAssignmentDTO>>
            GetAntivirusDeviceConfigurationAssignmentByDevice(int deviceI3D);

        /// <summary>
        ///   Gets an <see cref="AntivirusDeviceConfigurationAssignmentDTO" /> object by a filter
        /// </summary>
        /// <param name="filter">The <see cref="AntivirusDeviceConfigurationAssignmentFilter" /></param>
        /// <returns>Returns an <see cref="AntivirusDeviceConfigurationAssignmentDTO" /> object in <see cref="Result" /></returns>
        Task<Result<AntivirusDeviceConfigurationAssignmentDTO>>
            GeAntivirusDeviceConfigurationAssignmentByFilter(AntivirusDeviceConfigurationAssignmentFilter filter);

        /// <summary>
        ///   Gets a list of <see cref="AntivirusDeviceConfigurationAssignmentDTO" /> objects
        /// </summary>
        /// <param name="filter">The <see cref="AntivirusDeviceConfigurationAssignmentFilter" /> object</param>
        /// <returns>
        ///   Returns a list of <see cref="AntivirusDeviceConfigurationAssignmentDTO" /> objects in
        ///   <see cref="Result" />
        /// </returns>
        Task<Result<List<AntivirusDeviceConfigurationAssignmentDTO>>>
            GetAntivirusDeviceConfigurationAssignmentsByFilter(AntivirusDeviceConfigurationAssignmentFilter filter);

        /// <summary>
        ///   Deletes an <see cref="AntivirusDeviceConfigurationAssignmentDTO" /> object by i3d
        /// </summary>
        /// <param name="assignmentI3D">The i3d of the object</param>
        /// <returns>Returns a <see cref="Result" /></returns>
        Task<Result> DeleteAntivirusDeviceConfigurationAssignmentByI3D(int assignmentI3D);

        /// <summary>
        ///   Gets a list of <see cref="AntivirusThreatDTO" /> objects that match the given filter
        /// </summary>
        /// <param name="filter">The <see cref="AntivirusThreatFilter" /></param>
        /// <returns>Returns a list of <see cref="AntivirusThreatDTO" /> objects that match the filter</returns>
        Task<Result<List<AntivirusThreatDTO>>> GetAntivirusThreatsByFilter(AntivirusThreatFilter filter);

        /// <summary>
        ///   Saves or updates a list of <see cref="AntivirusThreatDTO" /> objects
        /// </summary>
        /// <param name="listToSave">The list of <see cref="AntivirusThreatDTO" /> objects</param>
        /// <returns>Returns a list of <see cref="AntivirusThreatDTO" /> objects that were saved</returns>
        Task<Result<List<AntivirusThreatDTO>>> SaveOrUpdateAntivirusThreats(List<AntivirusThreatDTO> listToSave);

        /// <summary>
        ///   Deletes the objects that match the given filter
        /// </summary>
        /// <param name="filter">The <see cref="AntivirusThreatFilter" /> object</param>
        /// <returns>Returns a <see cref="Result" /></returns>
        Task<Result> DeleteAntivirusThreatsByFilter(AntivirusThreatFilter filter);

        /// <summary>
        ///   Gets a list of <see cref="AssetManagementAntivirusPolicyScanResultDTO" /> objects
        /// </summary>
        /// <param name="filter">The <see cref="AssetManagementAntivirusPolicyScanResultFilter" /></param>
        /// <returns>Returns a list of <see cref="AssetManagementAntivirusPolicyScanResultDTO" /> objects</returns>
        Task<List<AssetManagementAntivirusPolicyScanResultDTO>> GetAntivirusPolicyScanResults(
            AssetManagementAntivirusPolicyScanResultFilter filter);

        /// <summary>
        ///   Gets a list of <see cref="AssetManagementAntivirusPolicyScanDTO" /> objects
        /// </summary>
        /// <param name="filter">The <see cref="AssetManagementAntivirusPolicyScanFilter" /></param>
        /// <returns>Returns a list of <see cref="AssetManagementAntivirusPolicyScanDTO" /> objects</returns>
        Task<List<AssetManagementAntivirusPolicyScanDTO>> GetAntivirusPolicyScans(
            AssetManagementAntivirusPolicyScanFilter filter);

        /// <summary>
        ///   Gets an amount of currently open Gdata open actions
        /// </summary>
        /// <returns>Returns the amount of open GData actions</returns>
        Task<int> GetGDataOpenActionsCount();

        /// <summary>
        ///   Gets a list of <see cref="GDataWebContentControlWhitelistRequestDTO" /> objects by a given filter
        /// </summary>
        /// <param name="filter">The <see cref="GDataWebContentControlWhitelistRequestFilter" /></param>
        /// <returns>Returns a list of <see cref="GDataWebContentControlWhitelistRequestDTO" /> objects</returns>
        Task<List<GDataWebContentControlWhitelistRequestDTO>> GetWebContentControlWhitelistRequests(
            GDataWebContentControlWhitelistRequestFilter filter);

        /// <summary>
        ///   Saves or updates a list of <see cref="GDataWebContentControlWhitelistRequestDTO" />
        /// </summary>
        /// <param name="toSave">The collection of <see cref="GDataWebContentControlWhitelistRequestDTO" /> objects</param>
        /// <returns>Returns a list of <see cref="GDataWebContentControlWhitelistRequestDTO" /> objects</returns>
        Task<List<GDataWebContentControlWhitelistRequestDTO>> SaveOrUpdateWebContentControlWhitelistRequests(
            List<GDataWebContentControlWhitelistRequestDTO> toSave);
    }
}
