namespace TaldaLia.Bradefen.WebServices.Entities.Mail.Templates
{
    public class MailTemplateRelationshipKindDTO
    {
        public int I3D { get; set; }

        public bool IsDefault { get; set; }
    }
}
