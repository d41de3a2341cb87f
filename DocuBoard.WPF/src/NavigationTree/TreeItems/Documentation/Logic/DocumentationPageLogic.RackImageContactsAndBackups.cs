/*
 * Loads data for a documentation page through services taken from the Caliburn.Micro IoC
 * container: a server rack's front or rear image, a customer's contact persons and backup jobs,
 * and a customer's name. Each method awaits one service call. An error from that call becomes an
 * error Result that carries the service message; otherwise the data is unwrapped. Contact persons
 * and backup jobs come back as lists of object, so both give callers the same type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.ServerRack;
using Bradefen.Controls.Documentation;
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        private async Task<Result<byte[]>> GetServerRackImage(bool isBackside, int i3D)
        {
            // An I3D of zero counts as no rack selected, so the method returns an error before any
            // service call is made.
            if (i3D == 0)
            {
                return Result<byte[]>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_Bitte_filtern_Sie_nach_der_I3D_des_Serverracks_);
            }

            // The filter names only this rack and sets LoadImage, so RackImage and RackRearImage
            // are filled in the returned DTO.
            DocuBoard.Common.Helper.Result<List<ServerRackDTO>> result = await IoC.Get<IServerRackService>().GetServerRacks(new ServerRackFilter { I3Ds = new List<int>() { i3D }, LoadImage = true });

            if (result.IsError) return Result<byte[]>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden + result.Message);

            // Null Data and an empty list both leave item null and lead to the error below.
            ServerRackDTO item = result.Data?.FirstOrDefault();

            if (item == null) return Result<byte[]>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden + result.Message);

            // The chosen byte array becomes the success result through an implicit conversion to
            // Result<byte[]>.
            return isBackside ? item.RackRearImage : item.RackImage;
        }

        public async Task<Result<List<object>>> GetContactPersons(int customerI3D)
        {
            DocuBoard.Common.Helper.Result<List<ContactPersonDTO>> contactPersons = await IoC.Get<IContactPersonService>().GetAllContactPersonCustomerIdAsync(customerI3D);

            // As in GetBackupJobs, an error result from the service is checked before Data is
            // read.
            if (contactPersons.IsError) return Result<List<object>>.AsError(contactPersons.Message);
            // Each DTO is boxed to object, as Cast does in GetBackupJobs.
            return Result<List<object>>.AsSuccess(contactPersons.Data.Select(dto => (object)dto).ToList());
        }

        public async Task<Result<List<object>>> GetBackupJobs(int customerI3D)
        {

            DocuBoard.Common.Helper.Result<List<AssetManagementBackupJobDTO>> backupJobs = await IoC.Get<IAssetManagementBackupJobService>().GetAllAssetManagementBackupJobCustomerIdAsync(customerI3D);
            if (backupJobs.IsError) return Result<List<object>>.AsError(backupJobs.Message);
            return Result<List<object>>.AsSuccess(backupJobs.Data.Cast<object>().ToList());
        }


        private async Task<Result<string>> GetCustomerName(int customerI3D)
        {
            DocuBoard.Common.Helper.Result<Bradefen.Data.WebServices.Sales.Customers.CustomerDTO> customerResult = await IoC.Get<ICustomerService>().GetCustomerByI3D(customerI3D);

            // The whole result is checked for null before IsError is read, with the same localized
            // message as the rack lookup.
            if (customerResult == null) return Result<string>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden);

            if (customerResult.IsError) return Result<string>.AsError(customerResult.Message);

            // On success only the customer's Name is kept, converted implicitly to Result<string>.
            return customerResult.Data.Name;
        }



    }
}
