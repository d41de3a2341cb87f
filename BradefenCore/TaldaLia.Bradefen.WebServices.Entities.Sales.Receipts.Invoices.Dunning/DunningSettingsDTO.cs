namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.Invoices.Dunning
{
    public class DunningSettingsDTO
    {
        public object CustomerEmailTextVariables { get; set; }
    }
}
