using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Customization;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradefen.Controls.CustomProperties.CustomPropertiesGrid
{
    /// <summary>
    /// The custom properties grid connector.
    /// </summary>
    public interface ICustomPropertiesGridConnector
    {
        /// <summary>
        /// The get module custom properties.
        /// </summary>
        /// <param name="filter">The filter.</param>
        Task<List<ModuleCustomPropertyDTO>> GetModuleCustomProperties(CustomPropertyFilter filter);

        /// <summary>
        /// The get module custom property values.
        /// </summary>
        /// <param name="filter">The filter.</param>
        Task<List<ModuleCustomPropertyValueDTO>> GetModuleCustomPropertyValues(CustomPropertyValueFilter filter);

        /// <summary>
        /// The save module custom property values.
        /// </summary>
        /// <param name="objectI3D">The object i 3 d.</param>
        /// <param name="objectKind">The object kind.</param>
        /// <param name="customPropertyValueDTOs">The custom property value dt os.</param>
        Task SaveModuleCustomPropertyValues(int objectI3D, BradefenObjectKindNumeric objectKind, IList<ModuleCustomPropertyValueDTO> customPropertyValueDTOs);
    }
}
