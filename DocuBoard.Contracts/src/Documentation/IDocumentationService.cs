/*
 * Async access to documentation content: files and versions are read as raw bytes by I3D, and
 * saving takes a request object.
 */
using DocuBoard.Common.Helper;
using TaldaLia.Bradefen.WebServices.RestRequests;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Documentation
{
    public interface IDocumentationService
    {
        Task<Result<byte[]>> GetDocumentationFileAsync(int fileI3D);

        Task<Result> SaveDocumentationFileAsync(SaveAssetManagementDocumentationFileContentRequest request);

        Task<Result<byte[]>> GetDocumentationVersionAsync(int versionI3D);
    }
}
