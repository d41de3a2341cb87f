namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public class ChatFilter
    {
    }
}
