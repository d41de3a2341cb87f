/*
 * Reads and saves custom property definitions (the structure) and their values through the
 * Bradefen web service. Every method wraps its argument with
 * ConnectionGenericRestfulService.GetRequestBody and calls the matching operation via CallAsync on
 * the shared BradefenWebServiceInstance. It returns the response converted by ToResult. Get
 * methods yield lists of DTOs, while save methods yield a plain Result with no payload.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Administration.Customization;
using TaldaLia.Bradefen.WebServices.Core;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
     public partial class ModuleCustomPropertyService : IModuleCustomPropertyService
    {
        /// <summary>
        /// Returns the list of property definitions that match the filter, straight from ToResult.
        /// </summary>
        public async Task<Result<List<ModuleCustomPropertyDTO>>> GetCustomPropertyStructure(CustomPropertyFilter customPropertyFilter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetCustomPropertyStructure(ConnectionGenericRestfulService.GetRequestBody(customPropertyFilter)));
            return response.ToResult();
        }

        public async Task<Result> SaveCustomPropertyStructure(SaveCustomPropertyStructureRequest request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.SaveCustomPropertyStructure(ConnectionGenericRestfulService.GetRequestBody(request)));
            return response.ToResult();
        }
        
        /// <summary>
        /// Values are fetched with their own filter type, which is separate from the
        /// CustomPropertyFilter used for the structure.
        /// </summary>
        public async Task<Result<List<ModuleCustomPropertyValueDTO>>> GetCustomPropertyValues(CustomPropertyValueFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetCustomPropertyValues(ConnectionGenericRestfulService.GetRequestBody(filter)));
            return response.ToResult();
        }

        /// <summary>
        /// Saves values only. Definitions are saved through SaveCustomPropertyStructure with its
        /// own request type.
        /// </summary>
        public async Task<Result> SaveCustomPropertyValues(SaveCustomPropertyValuesRequest request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.SaveCustomPropertyValues(ConnectionGenericRestfulService.GetRequestBody(request)));
            return response.ToResult();
        }
    }
}
