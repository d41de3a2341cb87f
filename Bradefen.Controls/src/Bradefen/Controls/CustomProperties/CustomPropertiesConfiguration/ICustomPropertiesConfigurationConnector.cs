using Bradefen.Controls.CustomProperties.CustomPropertiesGrid;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradefen.Controls.CustomProperties.CustomPropertiesConfiguration
{
    /// <summary>
    /// The custom properties configuration connector.
    /// </summary>
    public interface ICustomPropertiesConfigurationConnector : ICustomPropertiesGridConnector
    {
        /// <summary>
        /// The remove properties.
        /// </summary>
        /// <param name="propertyI3Ds">The property i 3 ds.</param>
        Task RemoveProperties(IList<int> propertyI3Ds);

        /// <summary>
        /// The save module custom properties.
        /// </summary>
        /// <param name="propertyDTOs">The property dt os.</param>
        /// <param name="objectKind">The object kind.</param>
        /// <param name="objectI3D">The object i 3 d.</param>
        Task SaveModuleCustomProperties(IList<ModuleCustomPropertyDTO> propertyDTOs, BradefenObjectKindNumeric objectKind, int? objectI3D = null);
    }
}
