using System.Linq;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.DAL.Common;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// The Active Directory settings, kept on the server. The callers read them synchronously, so each
    /// call waits for its web service call on a worker thread.
    /// </summary>
    public class ActiveDirectorySettingsService : IActiveDirectorySettingsService
    {
        /// <summary>
        /// When the server has no settings or the call fails, settings with default values are
        /// returned, so callers always get an object.
        /// </summary>
        public ActiveDirectorySettings GetActiveDirectorySettings()
        {
            var response = Task.Run(() => ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetActiveDirectorySettings<ActiveDirectorySettings>(new Request { Ticket = TicketManager.Ticket }))).GetAwaiter().GetResult();

            if (response.Status != StatusCode.OK)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error($"GetActiveDirectorySettings: {response.Message}");
                return new ActiveDirectorySettings();
            }

            return response.Result.FirstOrDefault() ?? new ActiveDirectorySettings();
        }

        public void SaveActiveDirectorySettings(ActiveDirectorySettings settings)
        {
            var response = Task.Run(() => ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateActiveDirectorySettings(new Request<ActiveDirectorySettings> { Ticket = TicketManager.Ticket, Data = settings }))).GetAwaiter().GetResult();

            if (response.Status != StatusCode.OK)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error($"SaveActiveDirectorySettings: {response.Message}");
            }
        }
    }
}
