using System.Linq;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Backup;
using DocuBoard.DAL.Common;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// The Backup settings, kept on the server. The callers read them synchronously, so each call
    /// waits for its web service call on a worker thread.
    /// </summary>
    public class BackupSettingsService : IBackupSettingsService
    {
        /// <summary>
        /// When the server has no settings or the call fails, settings with default values are
        /// returned, so callers always get an object.
        /// </summary>
        public BackupSettings GetBackupSettings()
        {
            var response = Task.Run(() => ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetBackupSettings<BackupSettings>(new Request { Ticket = TicketManager.Ticket }))).GetAwaiter().GetResult();

            if (response.Status != StatusCode.OK)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error($"GetBackupSettings: {response.Message}");
                return new BackupSettings();
            }

            return response.Result.FirstOrDefault() ?? new BackupSettings();
        }

        public void SaveBackupSettings(BackupSettings settings)
        {
            var response = Task.Run(() => ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateBackupSettings(new Request<BackupSettings> { Ticket = TicketManager.Ticket, Data = settings }))).GetAwaiter().GetResult();

            if (response.Status != StatusCode.OK)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error($"SaveBackupSettings: {response.Message}");
            }
        }
    }
}
