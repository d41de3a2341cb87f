using System;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Mail;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment;
using TaldaLia.Bradefen.WebServices.RestRequests;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    /// <summary>
    /// The mail settings, documentation file, cross-customer overview and DirectNow Plus wake-up and contact person calls.
    /// </summary>
    public partial interface IBradefenRestService
    {
        Task<Response<bool>> UpdateMailSettings(Request<MailSettingsDTO> request, bool verify);
        Task<Response<MailSettingsDTO>> GetMailSettings(Request request);

        Task<Response<byte[]>> GetDocumentationFile(Request request, int fileI3D, Guid applicationId);
        Task<Response> SaveDocumentationFile(Request<SaveAssetManagementDocumentationFileContentRequest> request, Guid applicationId);
        Task<Response<byte[]>> GetDocumentationVersion(Request request, int versionI3D, Guid applicationId);

        Task<Response<AllCustomerDevicesOverviewDTO>> GetAllCustomerDevices(Request request, InventoryAllCustomerDevicesListFilter filter);
        Task<Response<AllCustomerSoftwareOverviewDTO>> GetAllCustomerSoftwares(Request request, InventoryAllCustomerSoftwareListFilter filter);

        Task<Response<string>> DirectWakeup(Request request, int deviceI3D);

        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.ServerRack.ContactPersonDTO>> GetAllContactPersonsByCustomerI3D(Request request, int customerI3D);
    }
}
