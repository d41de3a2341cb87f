namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public class SentChatMessageDTO
    {
        public string ChatMessage { get; set; }

        public ChatMemberDTO Member { get; set; }
    }
}
