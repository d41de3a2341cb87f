namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class RmmBackupCustomerStatisticDTO
    {
        public int CustomerI3D { get; set; }
    }
}
