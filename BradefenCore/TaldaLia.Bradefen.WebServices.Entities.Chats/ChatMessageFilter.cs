namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public class ChatMessageFilter
    {
    }
}
