namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public class ChatMessageInfoDTO
    {
        public int EmployeeI3D { get; set; }
    }
}
