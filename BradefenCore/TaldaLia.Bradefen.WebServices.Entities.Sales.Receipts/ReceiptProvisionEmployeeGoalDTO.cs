namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts
{
    public class ReceiptProvisionEmployeeGoalDTO
    {
        public decimal Goal { get; set; }

        public int Month { get; set; }
    }
}
