using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public class ChatDTO
    {
        public int I3D { get; set; }

        public List<ChatMemberDTO> Members { get; set; }

        public string Name { get; set; }
    }
}
