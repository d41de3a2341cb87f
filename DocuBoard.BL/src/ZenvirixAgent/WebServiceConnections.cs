using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.ZenvirixAgent;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using TaldaLia.Bradefen.WebServices.RestRequests.RmmAgent;

namespace DocuBoard.BL.ZenvirixAgent
{
    /// <summary>
    /// The agent settings' calls of the web service; each sends the current ticket with its data.
    /// </summary>
    public sealed class WebServiceConnections
    {
        public static WebServiceConnections Instance { get; } = new WebServiceConnections();

        public WebServiceConnections Connection => this;

        private static BradefenWebServiceWithAutoRelogin Service => ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance;

        private static Request<T> With<T>(T data) => new Request<T> { Ticket = TicketManager.Ticket, Data = data };

        public Task<Response<AgentShortcutDTO>> GetAgentShortcuts(AgentShortcutFilter filter) =>
            Service.CallAsync(c => c.GetAgentShortcuts(With(filter)));

        public Task<Response<AgentShortcutDTO>> SaveAgentShortcuts(List<SaveAgentShortcutRequest> saveRequest) =>
            Service.CallAsync(c => c.SaveAgentShortcuts(With(saveRequest)));

        public Task<Response> DeleteAgentShortcut(AgentShortcutDTO toDelete) =>
            Service.CallAsync(c => c.DeleteAgentShortcut(With(toDelete)));

        public Task<Response<AgentTicketPreConfigurationDTO>> GetAgentTicketPreConfiguration() =>
            Service.CallAsync(c => c.GetAgentTicketPreConfiguration(new Request { Ticket = TicketManager.Ticket }));

        public Task<Response<AgentTicketPreConfigurationDTO>> UpdateAgentTicketPreConfiguration(AgentTicketPreConfigurationDTO configuration) =>
            Service.CallAsync(c => c.UpdateAgentTicketPreConfiguration(With(configuration)));

        public Task<Response<AgentInterfaceConfigurationDTO>> GetAgentInterfaceConfigurations(AgentInterfaceConfigurationFilter filter) =>
            Service.CallAsync(c => c.GetAgentInterfaceConfigurations(With(filter)));

        public Task<Response<AgentInterfaceConfigurationDTO>> SaveAgentInterfaceConfigurations(List<AgentInterfaceConfigurationDTO> configurations) =>
            Service.CallAsync(c => c.SaveAgentInterfaceConfigurations(With(configurations)));

        public Task<Response> DeleteAgentInterfaceConfigurations(AgentInterfaceConfigurationFilter filter) =>
            Service.CallAsync(c => c.DeleteAgentInterfaceConfigurations(With(filter)));
    }
}
