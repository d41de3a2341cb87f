/*
 * Immutable event message carrying a chat's id and its new name.
 */
using Bradefen.Core;
using TaldaLia.Bradefen.WebServices.Entities.Chats;

namespace Bradefen.Controls.Chat.Events
{
    public class UpdateChatNameEvent
    {
        public int ChatI3D { get; }
        public string ChatName { get; }
        public UpdateChatNameEvent(int chatI3D, string chatName)
        {
            // The id must be greater than zero and the name must not be null.
            Guard.NotLessOrEqualThan(chatI3D, 0, nameof(chatI3D));
            Guard.NotNull(chatName, nameof(chatName));

            ChatI3D = chatI3D;
            ChatName = chatName;
        }
    }
}
