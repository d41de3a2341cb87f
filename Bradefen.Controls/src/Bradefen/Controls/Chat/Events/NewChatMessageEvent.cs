/*
 * Immutable event message that flattens a SentChatMessageDTO into its sender, its message and the
 * chat update count.
 */
using Bradefen.Core;
using TaldaLia.Bradefen.WebServices.Entities.Chats;

namespace Bradefen.Controls.Chat.Events
{
    public class NewChatMessageEvent
    {
        public ChatMemberDTO Member { get; }
        public ChatMessageDTO Message { get; }

        public int ChatUpdateCount { get; }

        /// <summary>
        /// Only chatMessage itself goes through Guard; its nested ChatMessage is dereferenced
        /// directly.
        /// </summary>
        public NewChatMessageEvent(SentChatMessageDTO chatMessage)
        {
            Guard.NotNull(chatMessage, nameof(chatMessage));

            this.Member = chatMessage.Member;
            this.Message = chatMessage.ChatMessage.Message;
            this.ChatUpdateCount = chatMessage.ChatMessage.ChatUpdateCount;
        }
    }
}
