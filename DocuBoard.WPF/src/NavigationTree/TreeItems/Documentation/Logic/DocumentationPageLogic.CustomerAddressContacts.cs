/*
 * Fetches a customer's address contacts from the server service resolved through the IoC container
 * and returns them as dynamic objects for documentation. Each contact becomes an expando object
 * whose Salutation entry is flattened to its salutation value. Service errors pass through the
 * message.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.Contracts.Bradefen;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        public async Task<Bradefen.Interfaces.BL.Result<List<object>>> GetCustomerAddressContactsForDocumentation(int customerI3D)
        {
            var response = await Caliburn.Micro.IoC.Get<IAssetManagementServerService>().GetAddressContactsFromCustomer(customerI3D);
            // Comparing with true lets a null response skip the error branch.
            if (response?.IsError == true)
            {
                return Bradefen.Interfaces.BL.Result<List<object>>.AsError(response.Message);
            }
            if (response != null)
            {
                var list = response.Data.Select(x => x.ToExpandoObject()).ToList();
                foreach (var item in list)
                {
                    var values = (IDictionary<string, object>)item;
                    // A null Salutation entry stays null through the conditional access.
                    values["Salutation"] = ((ContactSalutationDTO)values["Salutation"])?.Salutation;
                }
                return Bradefen.Interfaces.BL.Result<List<object>>.AsSuccess(list.Cast<object>().ToList());
            }
            // A null response yields an empty successful list, not an error.
            return Bradefen.Interfaces.BL.Result<List<object>>.AsSuccess(new List<object>());
        }
    }
}
