using System.Threading.Tasks;
using DocuBoard.Common.Helper;

namespace CometBackupApi.Services.Comet
{
    /// <summary>
    /// Fetches the backup client installer the server builds for the signed-in account.
    /// </summary>
    public interface ICometDownloadService
    {
        /// <summary>
        /// Saves the installer into downloadFolderPath; the result carries the saved file's path.
        /// </summary>
        Task<Result<string>> DownloadClient(string downloadFolderPath);
    }
}
