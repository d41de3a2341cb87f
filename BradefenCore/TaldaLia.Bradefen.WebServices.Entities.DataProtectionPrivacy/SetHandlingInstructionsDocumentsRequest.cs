namespace TaldaLia.Bradefen.WebServices.Entities.DataProtectionPrivacy
{
    public class SetHandlingInstructionsDocumentsRequest
    {
        public byte[] Document { get; set; }

        public string DocumentName { get; set; }

        public int HandlingInstructionI3D { get; set; }
    }
}
