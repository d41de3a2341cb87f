using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Monitoring
{
    /// <summary>
    /// Contract for the MonConditionalAssignment service.
    /// </summary>
    public interface IMonConditionalAssignmentService
    {
        #region MonConditionalAssignments

        /// <summary>
        /// Gets the conditional assignments.
        /// </summary>
        Task<List<MonConditionalAssignmentDTO>> GetMonConditionalAssignments(
            MonConditionalAssignmentFilter filter);

        /// <summary>
        /// Saves or updates the given conditional assignments.
        /// </summary>
        Task<List<MonConditionalAssignmentDTO>> SaveOrUpdateMonConditionalAssignments(
            List<MonConditionalAssignmentDTO> assignments);

        /// <summary>
        /// Gets all assigned devices by the conditional assignment.
        /// </summary>
        Task<List<AssetManagementDeviceTreeInformationDTO>> GetAssignedDevicesByConditionalAssignment(MonConditionalAssignmentDTO assignment);

        #endregion MonConditionalAssignments
    }
}
