using DocuBoard.Common.Helper;
using DocuBoard.DAL;
using System;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Tools.ExtensionMethods;
using DocuBoard.Common.Enums;
using DocuBoard.Contracts.Bradefen.RMMAgent;
using Bradefen.Host.Client.ExtensionMethods;
using Bradefen.Host.Client;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.RMMMonitoring.RMMAgent;
using DocuBoard.DAL.Common;

namespace DocuBoard.BL.Bradefen.RMMAgent
{
    /// <summary>
    /// Starts tasks on a monitored device through the Bradefen web service. Every outcome, including
    /// exceptions, comes back as a Result rather than a throw.
    /// </summary>
    public class RMMAgentTasksService : IRMMAgentTasksService
    {
        /// <summary>
        /// Startet eine Schnellinventarisierung auf einem RMMAgent Device
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns>Ergebnis der Anfrage</returns>
        public async Task<Result> FastInventory(RMMAgentTasksFilter filter)
        {
            try
            {
                // On success nothing is read from the response. Only its error field decides the
                // result.
                Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.FastInventory(filter.ToRequest()));
                if(response.Error != null)
                {
                    return Result.Failure(response.Error.MessageText);
                }
                return Result.Successful();
            }
            catch (Exception e)
            {
                return Result.Failure(e);
            }
        }
    }
}
