using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// This contract shares its name with Diagrams.IDiagramService but has different members and
    /// DTOs. Check the namespace before changing either one.
    /// </summary>
    public interface IDiagramService
    {
        /// <summary>
        /// Loads all diagrams by the selected filter
        /// </summary>
        /// <param name="request">Selected filter criteria in which the diagrams are to be loaded.</param>
        /// <returns>Result with the diagrams or the error information.</returns>
        Task<Result<List<AssetManagementDiagramDTO>>> LoadDiagrams(AssetManagementDiagramFilterRequest request);

        /// <summary>
        /// Saves the selected diagram into the database
        /// </summary>
        /// <param name="diagram">Diagram which is to be saved</param>
        /// <returns>Empty result or an error message.</returns>
        Task<Result> SaveDiagram(AssetManagementDiagramDTO diagram);

        /// <summary>
        /// Lists all shapes relative to the active user.
        /// </summary>
        /// <returns>Returns a result which holds a list of found shapes, or a list of errors that apperaed.</returns>
        Task<Result<List<DiagramShapeDTO>>> GetDiagramShapes();

        /// <summary>
        /// Saves the given shape to the database.
        /// </summary>
        /// <param name="shape">The shape to be saved</param>
        /// <returns>Returns a result which holds the safed shape with new uid, or a list of errors that apperaed.</returns>
        Task<Result<DiagramShapeDTO>> SaveDiagramShape(DiagramShapeDTO shape);

        /// <summary>
        /// Deletes the given shape in the database.
        /// </summary>
        /// <param name="shape">The shape to be deleted</param>
        /// <returns>Returns a result which holds a list of errors that apperaed.</returns>
        Task<Result> DeleteDiagramShape(DiagramShapeDTO shape);
    }
}
