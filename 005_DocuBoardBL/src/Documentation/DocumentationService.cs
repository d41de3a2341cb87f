using System;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Applications;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Rest;
using DocuBoard.Contracts.Documentation;

namespace DocuBoard.BL.Documentation
{
    /// <summary>
    /// Every call goes to the central host client tagged with the DocuBoard client application id.
    /// The host reply is turned into a Result by ToResult, with no checks or retries here.
    /// </summary>
    public class DocumentationService : IDocumentationService
    {
        public async Task<Result<byte[]>> GetDocumentationFileAsync(int fileI3D)
        {
            var result = await BradefenApis.HostClient.GetDocumentationFileAsync(fileI3D, ApplicationsInfos.DocuBoardClient.ApplicationId);

            return result.ToResult();
        }

        public async Task<Result> SaveDocumentationFileAsync(SaveAssetManagementDocumentationFileContentRequest request)
        {
            var result = await BradefenApis.HostClient.SaveDocumentationFileAsync(request, ApplicationsInfos.DocuBoardClient.ApplicationId);

            return result.ToResult();
        }

        public async Task<Result<byte[]>> GetDocumentationVersionAsync(int versionI3D)
        {
            var result = await BradefenApis.HostClient.GetDocumentationVersionAsync(versionI3D, ApplicationsInfos.DocuBoardClient.ApplicationId);

            return result.ToResult();
        }
    }
}
