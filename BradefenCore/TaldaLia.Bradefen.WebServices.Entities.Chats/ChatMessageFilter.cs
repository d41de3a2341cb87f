namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public class ChatMessageFilter
    {
        public int ChatI3D { get; set; }
    }
}
