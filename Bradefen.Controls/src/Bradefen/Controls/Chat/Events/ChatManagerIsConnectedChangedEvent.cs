/*
 * Immutable event message that reports whether the chat manager is now connected.
 */
namespace Bradefen.Controls.Chat.Events
{
    public class ChatManagerIsConnectedChangedEvent
    {
        public bool IsConnected { get; }

        public ChatManagerIsConnectedChangedEvent(bool isConnected)
        {
            IsConnected = isConnected;
        }
    }
}
