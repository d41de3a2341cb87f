namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public class ChatMemberDTO
    {
        public string DisplayName { get; set; }

        public int EmployeeI3D { get; set; }

        public int I3D { get; set; }
    }
}
