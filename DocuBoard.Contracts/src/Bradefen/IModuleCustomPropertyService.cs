/*
 * Declares reads and writes for module custom properties, split into the property structure and
 * the property values. Reads take filter types and return DTO lists, while saves take request
 * objects and return a bare Result.
 */
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Administration.Customization;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IModuleCustomPropertyService
    {
        Task<Result<List<ModuleCustomPropertyDTO>>> GetCustomPropertyStructure(CustomPropertyFilter customPropertyFilter);
        /// <summary>
        /// Saves go through request objects and return no payload.
        /// </summary>
        Task<Result> SaveCustomPropertyStructure(SaveCustomPropertyStructureRequest request);
        Task<Result<List<ModuleCustomPropertyValueDTO>>> GetCustomPropertyValues(CustomPropertyValueFilter filter);
        Task<Result> SaveCustomPropertyValues(SaveCustomPropertyValuesRequest request);
    }
}
