namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public class SentChatMessageDTO
    {
        public ChatMessageSyncDTO ChatMessage { get; set; }

        public ChatMemberDTO Member { get; set; }
    }
}
