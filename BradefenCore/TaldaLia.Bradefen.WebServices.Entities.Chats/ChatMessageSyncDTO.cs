namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public class ChatMessageSyncDTO
    {
        public string Message { get; set; }
    }
}
