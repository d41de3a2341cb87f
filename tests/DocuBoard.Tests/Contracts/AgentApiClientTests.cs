using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using DocuBoard.Tests.OutsideClients;
using RMM.Agent.Shared;
using RMM.Agent.Shared.Events;
using RMM.Agent.Shared.Exceptions;
using Xunit;

namespace DocuBoard.Tests.Contracts
{
    /// <summary>
    /// The agent UI reaches the local agent API through AgentApiClient: it connects (Ping, then
    /// the version check) and hands on requests such as the restart prompt of a planned restart
    /// (planned in the System Care Center). The agent's side is a loopback listener here that answers as the client expects.
    /// </summary>
    public class AgentApiClientTests : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly ConcurrentQueue<(string Method, string Path, string ContentType, string Body)> _received =
            new ConcurrentQueue<(string, string, string, string)>();
        private readonly int _port = FreePort.Next();

        private string PingAnswer { get; set; } = "Pong";
        private string AgentVersion { get; set; } = "1.0.0.0";
        private HttpStatusCode RestartStatus { get; set; } = HttpStatusCode.OK;
        private string RestartAnswer { get; set; } = "";

        public AgentApiClientTests()
        {
            _listener.Prefixes.Add($"http://127.0.0.1:{_port}/");
            _listener.Start();
            Task.Run(Serve);
        }

        public void Dispose() => _listener.Close();

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                var path = context.Request.Url.AbsolutePath;
                _received.Enqueue((context.Request.HttpMethod, path, context.Request.ContentType, body));

                var status = HttpStatusCode.OK;
                var answer = "";
                if (path == "/Ping" && context.Request.HttpMethod == "POST")
                    answer = PingAnswer;
                else if (path == "/Version" && context.Request.HttpMethod == "GET")
                    answer = AgentVersion;
                else if (path == "/AgentUI/Restart")
                {
                    status = RestartStatus;
                    answer = RestartAnswer;
                }
                else
                    status = HttpStatusCode.NotFound;

                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = (int)status;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private AgentApiClient Client(Version expectedVersion = null)
        {
            var builder = new AgentApiClientBuilder().WithUrl($"http://127.0.0.1:{_port}");
            if (expectedVersion != null)
                builder.WithVersionCheck(expectedVersion);
            return builder.Build();
        }

        [Fact]
        public async Task ConnectsAndHandsOnTheRestartPromptAsJson()
        {
            using (var client = Client())
            {
                var connected = false;
                client.Connected += (sender, args) => connected = true;

                await client.Initialize();
                await client.SendRestartRequest("Restart at 18:00");

                Assert.Equal(AgentApiConnectionState.Connected, client.State);
                Assert.True(connected);
                Assert.Contains(_received, request => request.Method == "POST" && request.Path == "/AgentUI/Restart"
                                                      && request.Body == "\"Restart at 18:00\""
                                                      && request.ContentType.StartsWith("application/json"));
            }
        }

        [Fact]
        public async Task ReportsAnAgentOfAnotherVersion()
        {
            AgentVersion = "2.1.0.0";
            using (var client = Client(new Version(2, 0, 0, 0)))
            {
                AgentApiClientVersionMissmatchEventArgs mismatch = null;
                client.VersionMissmatch += (sender, args) => mismatch = args;

                await client.Initialize();

                Assert.NotNull(mismatch);
                Assert.Equal(new Version(2, 1, 0, 0), mismatch.AgentVersion);
                Assert.Equal(new Version(2, 0, 0, 0), mismatch.ApplicationVersion);
            }
        }

        [Fact]
        public async Task AnAgentThatDoesNotAnswerPongIsNotConnected()
        {
            PingAnswer = "Hello";
            using (var client = Client())
            {
                await Assert.ThrowsAnyAsync<Exception>(() => client.Initialize());

                Assert.Equal(AgentApiConnectionState.Disconnected, client.State);
                await Assert.ThrowsAsync<AgentApiNotConnectedException>(() => client.SendRestartRequest("Restart"));
                Assert.DoesNotContain(_received, request => request.Path == "/AgentUI/Restart");
            }
        }

        [Fact]
        public async Task ARefusedRequestCarriesTheAgentsAnswer()
        {
            RestartStatus = HttpStatusCode.BadRequest;
            RestartAnswer = "No user is logged on";
            using (var client = Client())
            {
                await client.Initialize();

                var error = await Assert.ThrowsAsync<AgentApiException>(() => client.SendRestartRequest("Restart"));

                Assert.Equal("No user is logged on", error.InnerException.Message);
                Assert.Contains("AgentUI/Restart", error.Message);
            }
        }
    }
}
