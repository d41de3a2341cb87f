/*
 * Fluent builder that collects a base URL, an optional SignalR path segment, any number of SignalR
 * hub builders, a version and a reconnect flag, then passes them to a new AgentApiClient. Each
 * With method only stores its value and returns the same builder. Calls may therefore come in any
 * order: a later WithUrl or WithDefaultUrl replaces an earlier one, while WithSignalR calls
 * accumulate. Build is where the SignalR clients get created, and BuildAndInitializeAsync also
 * awaits the client's Initialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RMM.Agent.Shared.Extensions;

namespace RMM.Agent.Shared
{
    public class AgentApiClientBuilder
    {
        private string _uri;
        private string _signalRUriExtension;
        private Version _version;
        private bool _automaticReconnect;
        private readonly IList<AgentApiSignalRBuilder> _signalRBuilders;

        public AgentApiClientBuilder()
        {
            _signalRBuilders = new List<AgentApiSignalRBuilder>();
        }
        
        public AgentApiClientBuilder WithDefaultUrl()
        {
            _uri = $"http://localhost:{GetPort()}";
            return this;
        }

        public AgentApiClientBuilder WithUrl(string url)
        {
            _uri = url;
            return this;
        }

        public AgentApiClientBuilder WithSignalRUrlExtension(string extension)
        {
            _signalRUriExtension = extension;
            return this;
        }
        
        public AgentApiClientBuilder WithSignalR(AgentApiSignalRBuilder builder)
        {
            _signalRBuilders.Add(builder);
            return this;
        }

        public AgentApiClientBuilder WithVersionCheck(Version version)
        {
            _version = version;
            return this;
        }

        public AgentApiClientBuilder WithAutomaticReconnect()
        {
            _automaticReconnect = true;
            return this;
        }

        private int GetPort()
        {
            return SharedConstants.DefaultPort;
        }

        public AgentApiClient Build()
        {
            var agentApiSignalRClients = new List<AgentApiSignalRClient>();
            if (_signalRBuilders.Count > 0)
            {
                // Every hub builder receives this same base URL. When no hub builder was added,
                // this step is skipped and the client gets an empty list.
                var url = _uri.Append("/", _signalRUriExtension);
                agentApiSignalRClients = _signalRBuilders.Select(f => f.Build(url)).ToList();
            }
            
            return new AgentApiClient(_uri, agentApiSignalRClients, _version, _automaticReconnect);
        }

        public async Task<AgentApiClient> BuildAndInitializeAsync()
        {
            return await Build().Initialize();
        }
    }
}
