namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public class ChatMessageSyncDTO
    {
        public int ChatUpdateCount { get; set; }

        public ChatMessageDTO Message { get; set; }
    }
}
