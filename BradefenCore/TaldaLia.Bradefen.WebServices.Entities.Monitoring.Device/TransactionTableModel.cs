namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device
{
    public class TransactionTableModel
    {
        public bool EnableDeleteTransaction { get; set; }
    }
}
