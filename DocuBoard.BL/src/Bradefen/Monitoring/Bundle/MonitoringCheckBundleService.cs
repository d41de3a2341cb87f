/*
 * Provides the business-layer service for monitoring check bundles and their assignments to checks
 * and to devices. It reads, saves or updates, and deletes bundles, and it reads and deletes each
 * kind of assignment. Every method forwards its argument to the matching MonitoringCheckBundleDal
 * method, awaits the response and maps it to a Result. A failed response becomes Fail with the
 * exception code and info only. A successful one becomes AsSuccess with the response object and
 * its count. No fields are shared, so the methods can be called in any order.
 */
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.DAL.Bradefen.Monitoring.Bundle;
using Bradefen.Interfaces.RMMMonitoring.Bundle;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.Monitoring.Bundle
{
    public class MonitoringCheckBundleService : IMonitoringCheckBundleService
    {
        /// <summary>
        /// The filter is passed on as given; which bundles match is decided entirely by the data
        /// layer.
        /// </summary>
        public async Task<Result<List<MonCheckBundleDTO>>> GetMonCheckBundles(MonCheckBundleFilter filter)
        {
            var response = await MonitoringCheckBundleDal.GetMonCheckBundles(filter);
            if (!response.IsSuccess)
            {
                return Result<List<MonCheckBundleDTO>>.Fail(response.ExceptionCode, response.ExceptionInfo);
            }
            return Result<List<MonCheckBundleDTO>>.AsSuccess(response.ResponseObject, response.Count);
        }

        /// <summary>
        /// The input is a list of save requests, but the output is bundle DTOs, so callers read the
        /// result from the returned list rather than from their own request objects.
        /// </summary>
        public async Task<Result<List<MonCheckBundleDTO>>> SaveOrUpdateMonCheckBundles(List<SaveMonCheckBundleRequest> toSave)
        {
            var response = await MonitoringCheckBundleDal.SaveOrUpdateMonCheckBundles(toSave);
            if (!response.IsSuccess)
            {
                return Result<List<MonCheckBundleDTO>>.Fail(response.ExceptionCode, response.ExceptionInfo);
            }
            return Result<List<MonCheckBundleDTO>>.AsSuccess(response.ResponseObject, response.Count);
        }

        /// <summary>
        /// Returns the integer list the data layer reports for the delete, with its count taken
        /// from the response and not recounted here.
        /// </summary>
        public async Task<Result<List<int>>> DeleteMonCheckBundles(MonCheckBundleFilter filter)
        {
            var response = await MonitoringCheckBundleDal.DeleteMonCheckBundles(filter);
            if (!response.IsSuccess)
            {
                return Result<List<int>>.Fail(response.ExceptionCode, response.ExceptionInfo);
            }
            return Result<List<int>>.AsSuccess(response.ResponseObject, response.Count);
        }

        /// <summary>
        /// Bundle-to-check assignments are read with their own filter type, separate from the
        /// bundle filter, so bundle queries and assignment queries do not share criteria.
        /// </summary>
        public async Task<Result<List<MonCheckBundleToCheckAssignmentDTO>>> GetMonCheckBundleToCheckAssignments(MonCheckBundleToCheckAssignmentFilter filter)
        {
            var response = await MonitoringCheckBundleDal.GetMonCheckBundleToCheckAssignments(filter);
            if (!response.IsSuccess)
            {
                return Result<List<MonCheckBundleToCheckAssignmentDTO>>.Fail(response.ExceptionCode, response.ExceptionInfo);
            }
            return Result<List<MonCheckBundleToCheckAssignmentDTO>>.AsSuccess(response.ResponseObject, response.Count);
        }

        /// <summary>
        /// Deletes bundle-to-check assignments through the data layer, with the same failure and
        /// success mapping as the bundle delete.
        /// </summary>
        public async Task<Result<List<int>>> DeleteMonCheckBundleToCheckAssignments(MonCheckBundleToCheckAssignmentFilter filter)
        {
            var response = await MonitoringCheckBundleDal.DeleteMonCheckBundleToCheckAssignments(filter);
            if (!response.IsSuccess)
            {
                return Result<List<int>>.Fail(response.ExceptionCode, response.ExceptionInfo);
            }
            return Result<List<int>>.AsSuccess(response.ResponseObject, response.Count);
        }

        /// <summary>
        /// Bundle-to-device assignments follow the same pattern as check assignments but use their
        /// own filter and DTO types.
        /// </summary>
        public async Task<Result<List<MonCheckBundleToDeviceAssignmentDTO>>> GetMonCheckBundleToDeviceAssignments(MonCheckBundleToDeviceAssignmentFilter filter)
        {
            var response = await MonitoringCheckBundleDal.GetMonCheckBundleToDeviceAssignments(filter);
            if (!response.IsSuccess)
            {
                return Result<List<MonCheckBundleToDeviceAssignmentDTO>>.Fail(response.ExceptionCode, response.ExceptionInfo);
            }
            return Result<List<MonCheckBundleToDeviceAssignmentDTO>>.AsSuccess(response.ResponseObject, response.Count);
        }

        /// <summary>
        /// An exception thrown by the data layer is not caught here and propagates to the caller
        /// instead of becoming a failed Result.
        /// </summary>
        public async Task<Result<List<int>>> DeleteMonCheckBundleToDeviceAssignments(MonCheckBundleToDeviceAssignmentFilter filter)
        {
            var response = await MonitoringCheckBundleDal.DeleteMonCheckBundleToDeviceAssignments(filter);
            if (!response.IsSuccess)
            {
                return Result<List<int>>.Fail(response.ExceptionCode, response.ExceptionInfo);
            }
            return Result<List<int>>.AsSuccess(response.ResponseObject, response.Count);
        }
    }
}
