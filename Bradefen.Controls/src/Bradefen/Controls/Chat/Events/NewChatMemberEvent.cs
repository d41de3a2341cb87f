/*
 * Immutable event message pairing a chat id with a member who joins that chat.
 */
using Bradefen.Core;
using TaldaLia.Bradefen.WebServices.Entities.Chats;

namespace Bradefen.Controls.Chat.Events
{
    public class NewChatMemberEvent
    {
        public int ChatI3D { get; }
        public ChatMemberDTO ChatMember { get; }

        public NewChatMemberEvent(int chatI3D, ChatMemberDTO chatMember)
        {
            // Ids of zero or below are rejected, so 0 fails here.
            Guard.NotLessOrEqualThan(chatI3D, 0, nameof(chatI3D));
            Guard.NotNull(chatMember, nameof(chatMember));

            ChatI3D = chatI3D;
            ChatMember = chatMember;
        }
    }
}
