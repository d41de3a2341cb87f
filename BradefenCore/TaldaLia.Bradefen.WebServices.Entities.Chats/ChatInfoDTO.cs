namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public class ChatInfoDTO
    {
        public ChatDTO Chat { get; set; }

        public int UnreadMessages { get; set; }
    }
}
