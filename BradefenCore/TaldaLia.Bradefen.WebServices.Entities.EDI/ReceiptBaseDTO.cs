namespace TaldaLia.Bradefen.WebServices.Entities.EDI
{
    public class ReceiptBaseDTO
    {
        public int Number { get; set; }
    }
}
