/*
 * Owns one HubConnection, starts it on Initialize and relays its Closed event as ConnectionClosed,
 * with this client as the sender.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;

namespace RMM.Agent.Shared
{
    public class AgentApiSignalRClient : IDisposable
    {
        public HubConnection Connection { get; private set; }

        public event EventHandler ConnectionClosed;
        
        internal AgentApiSignalRClient(HubConnection connection)
        {
            Connection = connection;
            Connection.Closed += OnConnectionClosed;
        }

        /// <summary>
        /// The exception that Closed supplies is not forwarded, so subscribers only receive
        /// EventArgs.Empty.
        /// </summary>
        private async Task OnConnectionClosed(Exception arg) => ConnectionClosed?.Invoke(this, EventArgs.Empty);

        public async Task Initialize()
        {
            await Connection.StartAsync();
        }

        public void Dispose()
        {
            // Unsubscribing before disposal and then nulling Connection make a second Dispose call
            // do nothing.
            if (Connection is not null)
            {
                Connection.Closed -= OnConnectionClosed;
                Connection.DisposeAsync();
                Connection = null;
            }
        }
    }
}
