/*
 * Passes agent shortcut queries, saves and deletions through to the shared web service connection
 * and wraps each reply in a Result. Every method makes one awaited remote call followed by a
 * ToResult conversion, and keeps nothing between calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.ZenvirixAgent;
using TaldaLia.Bradefen.WebServices.RestRequests.RmmAgent;
using Bradefen.Interfaces.ZenvirixAgent;
using TaldaLia.Bradefen.WebServices.RmmAgent.RestRequests;

namespace DocuBoard.BL.ZenvirixAgent
{
    public class AgentShortcutService : IAgentShortcutService
    {
        /// <param name="filter">Filtert die Konfigurationen</param>
        /// <returns>Ergebnis der Methode</returns>
        public async Task<Result<List<AgentShortcutDTO>>> GetAgentShortcuts(AgentShortcutFilter filter)
        {
            var r = await WebServiceConnections.Instance.Connection.GetAgentShortcuts(filter);

            return r.ToResult();
        }

        /// <param name="saveRequest">Die einzufügenden/zu aktualisierend den Shortcut-Definitionen</param>
        /// <returns>Ergebnis der Methode</returns>
        public async Task<Result<List<AgentShortcutDTO>>> SaveOrUpdateAgentShortcuts(List<SaveAgentShortcutRequest> saveRequest)
        {
            // All save requests go out in a single call. The result is typed as a list of
            // AgentShortcutDTO rather than of the request type, so callers get shortcut data back,
            // not their requests.
            var r = await WebServiceConnections.Instance.Connection.SaveAgentShortcuts(saveRequest);

            return r.ToResult();
        }

        /// <param name="toDelete">Der Shortcut der gelöscht werden soll</param>
        /// <returns>Ergebnis der Methode</returns>
        public async Task<Result> DeleteAgentShortcut(AgentShortcutDTO toDelete)
        {
            // Deletion takes the whole shortcut object rather than a filter, and yields a Result
            // without a value.
            var r = await WebServiceConnections.Instance.Connection.DeleteAgentShortcut(toDelete);

            return r.ToResult();
        }
    }
}
