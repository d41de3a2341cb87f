using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Mail.Templates
{
    public class MailTemplateAttachmentDTO
    {
        public int? AccountI3D { get; set; }

        public int? BranchI3D { get; set; }

        public DateTime CreatedAt { get; set; }

        public byte[] FileData { get; set; }

        public int FileSize { get; set; }

        public bool IsPersonal { get; set; }

        public string Name { get; set; }

        public int ObjectI3D { get; set; }

        public global::Bradefen.Interfaces.BradefenObjectKindNumeric? ObjectKind { get; set; }

        public int SubObjectKind { get; set; }
    }
}
