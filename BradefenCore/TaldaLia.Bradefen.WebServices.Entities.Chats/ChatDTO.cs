namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public class ChatDTO
    {
        public string Members { get; set; }
    }
}
