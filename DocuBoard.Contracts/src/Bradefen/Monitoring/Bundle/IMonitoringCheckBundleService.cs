/*
 * Async operations on check bundles and on their links to checks and to devices, each returned
 * inside a Result that callers inspect before using the list. Bundles can be read, saved or
 * updated from request objects, and deleted. The two assignment kinds can only be read and deleted
 * here; this interface offers no way to create them.
 */
using Bradefen.Interfaces.RMMMonitoring.Bundle;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Monitoring.Bundle
{
    public interface IMonitoringCheckBundleService
    {
        #region MonCheckBundle Methods

        Task<Result<List<MonCheckBundleDTO>>> GetMonCheckBundles(MonCheckBundleFilter filter);

        Task<Result<List<MonCheckBundleDTO>>> SaveOrUpdateMonCheckBundles(List<SaveMonCheckBundleRequest> toSave);

        /// <summary>
        /// Deletes by filter rather than by identifiers, and returns a list of integers inside the
        /// Result rather than the removed DTOs.
        /// </summary>
        Task<Result<List<int>>> DeleteMonCheckBundles(MonCheckBundleFilter filter);

        #endregion MonCheckBundle Methods

        #region MonCheckBundleToCheckAssignment Methods

        Task<Result<List<MonCheckBundleToCheckAssignmentDTO>>> GetMonCheckBundleToCheckAssignments(MonCheckBundleToCheckAssignmentFilter filter);

        Task<Result<List<int>>> DeleteMonCheckBundleToCheckAssignments(MonCheckBundleToCheckAssignmentFilter filter);

        #endregion MonCheckBundleToCheckAssignment Methods

        #region MonCheckBundleToDeviceAssignment Methods

        Task<Result<List<MonCheckBundleToDeviceAssignmentDTO>>> GetMonCheckBundleToDeviceAssignments(MonCheckBundleToDeviceAssignmentFilter filter);

        Task<Result<List<int>>> DeleteMonCheckBundleToDeviceAssignments(MonCheckBundleToDeviceAssignmentFilter filter);

        #endregion MonCheckBundleToDeviceAssignment Methods
    }
}
