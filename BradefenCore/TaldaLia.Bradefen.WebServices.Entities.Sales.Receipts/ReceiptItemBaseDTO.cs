namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts
{
    public class ReceiptItemBaseDTO
    {
    }
}
