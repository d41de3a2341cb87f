namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device
{
    public class TransactionTableModel
    {
        public static bool EnableDeleteTransaction { get; set; }
    }
}
