namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public class ChatMessageSyncDTO
    {
        public ChatMessageDTO Message { get; set; }
    }
}
