/*
 * Declares two asynchronous device operations that return a payload-free Result: moving devices as
 * described by a MoveDevicesToDifferentCustomerRequest, and a sync that takes no arguments.
 */
using TaldaLia.Bradefen.WebServices.RestRequests.DeviceManagement;
using TaldaLia.Bradefen.WebServices.RestRequests.Sync;
using DocuBoard.Common.Helper;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.DeviceManagement
{
    public interface IDeviceManagementService
    {
        Task<Result> MoveDevicesToDifferentCustomer(MoveDevicesToDifferentCustomerRequest request);

        Task<Result> SyncBrimeVanDevicesToBradefen();
    }
}
