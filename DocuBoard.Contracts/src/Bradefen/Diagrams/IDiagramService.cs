using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Diagrams;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Diagrams
{
    /// <summary>
    /// Contract for diagrams, diagram folders and diagram forms in the Dx model. It has the same
    /// name as Bradefen.IDiagramService, so a using directive for both namespaces makes the name
    /// ambiguous.
    /// </summary>
    public interface IDiagramService
    {
        /// <summary>
        /// Gets a list of diagrams from the database.
        /// </summary>
        /// <param name="filter">Filter that contains various optional criteria by which the diagrams should be loaded.</param>
        /// <returns>
        /// A result that contains an error if one occurred during the its execution. The result value will be the loaded diagrams.
        /// </returns>
        Task<Result<List<DxDiagramDTO>>> GetDxDiagrams(DxDiagramFilter filter);

        /// <summary>
        /// Saves or updates a list of diagrams into the database.
        /// </summary>
        /// <param name="diagrams">The possible diagrams to be saved.</param>
        /// <returns>
        /// A result that contains an error if one occurred during the its execution. The result value will be the updated list of diagrams.
        /// </returns>
        Task<Result<List<DxDiagramDTO>>> SaveOrUpdateDxDiagrams(List<DxDiagramDTO> diagrams);

        /// <summary>
        /// Deletes a list of diagrams from the database.
        /// </summary>
        /// <param name="filter">The filter which contains the i3ds of the diagrams which are to be deleted.</param>
        /// <returns>
        /// A result that contains an error if one occurred during the its execution. The result value will be the deleted ids.
        /// </returns>
        Task<Result<List<int>>> DeleteDxDiagrams(DxDiagramFilter filter);

        /// <summary>
        /// Gets a list of diagram folders from the database.
        /// </summary>
        /// <param name="filter">Filter that contains various optional criteria by which the diagram folders should be loaded.</param>
        /// <returns>
        /// A result that contains an error if one occurred during the its execution. The result value will be the loaded diagram folders.
        /// </returns>
        Task<Result<List<DxDiagramFolderDTO>>> GetDxDiagramFolders(DxDiagramFilter filter);

        /// <summary>
        /// Saves or updates a list of diagram folders into the database.
        /// </summary>
        /// <param name="folders">The possible diagram folders to be saved.</param>
        /// <returns>
        /// A result that contains an error if one occurred during the its execution. The result value will be the updated list of diagram folders.
        /// </returns>
        Task<Result<List<DxDiagramFolderDTO>>> SaveOrUpdateDxDiagramFolders(List<DxDiagramFolderDTO> folders);

        /// <summary>
        /// Deletes a list of diagram folders from the database.
        /// </summary>
        /// <param name="filter">The filter which contains the i3ds of the folders which are to be deleted.</param>
        /// <returns>
        /// A result that contains an error if one occurred during the its execution. The result value will be the deleted ids.
        /// </returns>
        Task<Result<List<int>>> DeleteDxDiagramFolders(DxDiagramFilter filter);

        /// <summary>
        /// Gets a list of diagram forms from the database.
        /// </summary>
        /// <param name="filter">Filter that contains various optional criteria by which the diagram forms should be loaded.</param>
        /// <returns>
        /// A result that contains an error if one occurred during the its execution. The result value will be the loaded diagram forms.
        /// </returns>
        Task<Result<List<DxDiagramFormDTO>>> GetDxDiagramForms(DxDiagramFormFilter filter);

        /// <summary>
        /// Saves or updates a list of diagram forms into the database.
        /// </summary>
        /// <param name="forms">The possible diagram forms to be saved.</param>
        /// <returns>
        /// A result that contains an error if one occurred during the its execution. The result value will be the updated list of diagram forms.
        /// </returns>
        Task<Result<List<DxDiagramFormDTO>>> SaveOrUpdateDxDiagramForms(List<DxDiagramFormDTO> forms);

        /// <summary>
        /// Deletes the given diagram forms from the database.
        /// </summary>
        /// <param name="i3Ds">The i3ds of the diagram forms which are to be deleted.</param>
        /// <returns>
        /// A result that contains an error if one occurred during the its execution.
        /// </returns>
        Task<Result> DeleteDxDiagramForms(List<int> i3Ds);
    }
}
