namespace TaldaLia.Bradefen.WebServices.Entities.EDI
{
    public class EDIReceiptItemsDTO
    {
        public string Description { get; set; }

        public decimal Price { get; set; }
    }
}
