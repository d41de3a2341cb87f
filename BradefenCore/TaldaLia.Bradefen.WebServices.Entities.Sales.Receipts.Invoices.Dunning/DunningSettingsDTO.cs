namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.Invoices.Dunning
{
    public class DunningSettingsDTO
    {
        public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.TextModuleArea.TextVariable> CustomerEmailTextVariables { get; set; }
    }
}
