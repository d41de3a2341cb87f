using System;
using System.Net;
using System.Net.Sockets;
using BradefenServer;

namespace DocuBoard.Tests.Connection
{
    /// <summary>
    /// Runs the Bradefen web service stand-in on a free 127.0.0.1 port for the connection tests.
    /// </summary>
    public sealed class BradefenServerFixture : IDisposable
    {
        public const string UserName = "docuboard";

        public const string Password = "secret";

        public BradefenServerFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Url = $"http://127.0.0.1:{port}/bradefen";
            Server = new BradefenServiceStandIn(Url + "/", UserName, Password, "11.0.2603");
            Server.Start();
        }

        public string Url { get; }

        public BradefenServiceStandIn Server { get; }

        public void Dispose()
        {
            Server.Dispose();
        }
    }
}
