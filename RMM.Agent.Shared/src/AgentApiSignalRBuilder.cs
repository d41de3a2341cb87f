/*
 * Describes one SignalR hub as a path segment plus a callback that registers message handlers.
 * Build joins the segment, with a trailing slash, to the base URL passed in by
 * AgentApiClientBuilder and creates an unstarted HubConnection. It then lets the callback register
 * handlers through AgentApiSignalRHandlerCollection and wraps the connection in an
 * AgentApiSignalRClient, whose Initialize starts it.
 */
using System;
using Microsoft.AspNetCore.SignalR.Client;
using RMM.Agent.Shared.Extensions;

namespace RMM.Agent.Shared
{
    public class AgentApiSignalRBuilder
    {
        private string _extension;
        private Action<AgentApiSignalRHandlerCollection> _action;

        public AgentApiSignalRBuilder WithUrlExtension(string extension)
        {
            _extension = extension;
            return this;
        }

        public AgentApiSignalRBuilder WithHandlers(Action<AgentApiSignalRHandlerCollection> action)
        {
            _action = action;
            return this;
        }

        public AgentApiSignalRClient Build(string baseUri)
        {
            var url = baseUri.Append("/", $"{_extension}/");
            var connection = new HubConnectionBuilder()
                .WithUrl(url)
                .Build();

            // Handlers are attached before the connection starts. WithHandlers must have been
            // called first, because a null _action throws here.
            _action.Invoke(new AgentApiSignalRHandlerCollection(connection));
            return new AgentApiSignalRClient(connection);
        }

        public class AgentApiSignalRHandlerCollection
        {
            private readonly HubConnection _connection;

            public AgentApiSignalRHandlerCollection(HubConnection connection)
            {
                _connection = connection;
            }

            public void On<T>(string method, Action<T> handler)
            {
                _connection.On(method, handler);
            }
        }
    }
}
