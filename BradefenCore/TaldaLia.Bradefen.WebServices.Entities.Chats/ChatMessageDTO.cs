using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public class ChatMessageDTO
    {
        public DateTime CreatedAt { get; set; }

        public int DocumentI3D { get; set; }

        public int ChatI3D { get; set; }

        public int I3D { get; set; }

        public bool IsDeleted { get; set; }

        public int MemberI3D { get; set; }

        public string Message { get; set; }

        public ChatMessageKind MessageKind { get; set; }
    }
}
