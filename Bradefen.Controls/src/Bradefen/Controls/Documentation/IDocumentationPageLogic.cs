using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Bradefen.Controls.Documentation.Entities;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;

namespace Bradefen.Controls.Documentation
{
    /// <summary>
    /// Loads the data behind documentation page variables and saves pages; the host application
    /// implements it.
    /// </summary>
    public interface IDocumentationPageLogic
    {
        Task<Result<List<DocumentationPage>>> SaveOrUpdateDocumentationPages(List<DocumentationPage> pages);

        Task<Result<byte[]>> LoadImageVariableData(string variableName, DocumentationPageVariableCondition condition, int? customerI3D);

        Task<Result<byte[]>> LoadImageVariableDataWithCondition(string variableName, DocumentationPageVariableCondition condition, int? customerI3D);

        Task<Result<DataTable>> LoadTableVariableData(string variableName, int? customerI3D);

        Task<Result<DataTable>> LoadTableVariableDataWithCondition(string variableName, DocumentationPageVariableCondition condition, int? customerI3D);

        Task<Result<string>> LoadTextVariableData(string variableName, int? customerI3D);

        Task<Result<List<object>>> GetActiveDirectoryAdForest(int customerI3D);

        Task<Result<List<object>>> GetActiveDirectoryAdDomains(int customerI3D);

        Task<Result<List<object>>> GetEvteToMachines(int customerI3D);

        Task<Result<List<object>>> GetEvteToHosts(int customerI3D);

        Task<Result<List<AssetManagementCustomCategoryColumnDTO>>> GetCustomPropertyColumns();
    }
}
