using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using DocuBoard.DAL.Common;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle;

namespace DocuBoard.DAL.Bradefen.Monitoring.Bundle
{
    public static class MonitoringCheckBundleDal
    {
        private static BradefenWebServiceWithAutoRelogin Service => ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance;

        public static Task<Response<MonCheckBundleDTO>> GetMonCheckBundles(MonCheckBundleFilter filter) =>
            Service.CallAsync(f => f.GetMonCheckBundles(ConnectionGenericRestfulService.GetRequestBody(filter)));

        public static Task<Response<MonCheckBundleDTO>> SaveOrUpdateMonCheckBundles(List<SaveMonCheckBundleRequest> toSave) =>
            Service.CallAsync(f => f.SaveOrUpdateMonCheckBundles(ConnectionGenericRestfulService.GetRequestBody(toSave)));

        public static Task<Response<int>> DeleteMonCheckBundles(MonCheckBundleFilter filter) =>
            Service.CallAsync(f => f.DeleteMonCheckBundles(ConnectionGenericRestfulService.GetRequestBody(filter)));

        public static Task<Response<MonCheckBundleToCheckAssignmentDTO>> GetMonCheckBundleToCheckAssignments(MonCheckBundleToCheckAssignmentFilter filter) =>
            Service.CallAsync(f => f.GetMonCheckBundleToCheckAssignments(ConnectionGenericRestfulService.GetRequestBody(filter)));

        public static Task<Response<int>> DeleteMonCheckBundleToCheckAssignments(MonCheckBundleToCheckAssignmentFilter filter) =>
            Service.CallAsync(f => f.DeleteMonCheckBundleToCheckAssignments(ConnectionGenericRestfulService.GetRequestBody(filter)));

        public static Task<Response<MonCheckBundleToDeviceAssignmentDTO>> GetMonCheckBundleToDeviceAssignments(MonCheckBundleToDeviceAssignmentFilter filter) =>
            Service.CallAsync(f => f.GetMonCheckBundleToDeviceAssignments(ConnectionGenericRestfulService.GetRequestBody(filter)));

        public static Task<Response<int>> DeleteMonCheckBundleToDeviceAssignments(MonCheckBundleToDeviceAssignmentFilter filter) =>
            Service.CallAsync(f => f.DeleteMonCheckBundleToDeviceAssignments(ConnectionGenericRestfulService.GetRequestBody(filter)));
    }
}
