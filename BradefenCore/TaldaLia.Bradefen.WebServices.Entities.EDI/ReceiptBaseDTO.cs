namespace TaldaLia.Bradefen.WebServices.Entities.EDI
{
    public class ReceiptBaseDTO
    {
    }
}
