using System;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using Newtonsoft.Json;
using Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Events;
using Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Interfaces;
using Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Models;

namespace Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Implementation;

/// <summary>
/// Keeps one web socket to the real-time address of the web service open. Every text message on
/// it is a DirectNowInformationDTO in JSON and is published as NewDirectNowRealTimeInformationEvent.
/// </summary>
public class DirectNowRealTimeManager : IDirectNowRealTimeManager, IDisposable
{
    private readonly IEventAggregator _eventAggregator;
    private ClientWebSocket _webSocket;
    private CancellationTokenSource _cancellation;

    public DirectNowRealTimeManager(IEventAggregator eventAggregator)
    {
        _eventAggregator = eventAggregator;
    }

    /// <inheritdoc />
    public bool IsConnected => _webSocket?.State == WebSocketState.Open;

    /// <summary>
    /// Connects to the real-time address; http(s) is turned into ws(s) and the ticket is sent as
    /// the query parameter "ticket". A connection that is already open is kept.
    /// </summary>
    public async Task Initialize(string realTimeBaseUrl, string ticket)
    {
        if (IsConnected)
        {
            return;
        }

        _cancellation?.Cancel();
        _cancellation = new CancellationTokenSource();
        _webSocket?.Dispose();
        _webSocket = new ClientWebSocket();

        await _webSocket.ConnectAsync(GetWebSocketUri(realTimeBaseUrl, ticket), _cancellation.Token);
        _ = Task.Run(() => ReceiveLoop(_webSocket, _cancellation.Token));
    }

    /// <summary>
    /// The address the web socket connects to: the scheme becomes ws or wss and the ticket is
    /// added as the query parameter "ticket".
    /// </summary>
    public static Uri GetWebSocketUri(string realTimeBaseUrl, string ticket)
    {
        var builder = new UriBuilder(realTimeBaseUrl);
        builder.Scheme = builder.Scheme == Uri.UriSchemeHttps || builder.Scheme == "wss" ? "wss" : "ws";
        if (builder.Port == 80 && builder.Scheme == "wss" || builder.Port == 443 && builder.Scheme == "ws")
        {
            builder.Port = -1;
        }

        var query = builder.Query.TrimStart('?');
        var ticketParameter = "ticket=" + Uri.EscapeDataString(ticket ?? string.Empty);
        builder.Query = string.IsNullOrEmpty(query) ? ticketParameter : query + "&" + ticketParameter;
        return builder.Uri;
    }

    /// <summary>
    /// Turns one received text message into its event. Empty messages give null.
    /// </summary>
    public static NewDirectNowRealTimeInformationEvent ReadMessage(string message)
    {
        if (string.IsNullOrWhiteSpace(message))
        {
            return null;
        }

        var information = JsonConvert.DeserializeObject<DirectNowInformationDTO>(message);
        return information == null ? null : new NewDirectNowRealTimeInformationEvent(information);
    }

    private async Task ReceiveLoop(ClientWebSocket webSocket, CancellationToken token)
    {
        var buffer = new byte[8192];
        while (!token.IsCancellationRequested && webSocket.State == WebSocketState.Open)
        {
            using (var message = new MemoryStream())
            {
                WebSocketReceiveResult result;
                do
                {
                    result = await webSocket.ReceiveAsync(new ArraySegment<byte>(buffer), token);
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        await webSocket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None);
                        return;
                    }

                    message.Write(buffer, 0, result.Count);
                } while (!result.EndOfMessage);

                if (result.MessageType != WebSocketMessageType.Text)
                {
                    continue;
                }

                var informationEvent = ReadMessage(Encoding.UTF8.GetString(message.ToArray()));
                if (informationEvent != null)
                {
                    await _eventAggregator.PublishOnCurrentThreadAsync(informationEvent, token);
                }
            }
        }
    }

    /// <summary>
    /// Stops receiving and closes the web socket.
    /// </summary>
    public void Dispose()
    {
        _cancellation?.Cancel();
        _webSocket?.Dispose();
        _webSocket = null;
    }
}
