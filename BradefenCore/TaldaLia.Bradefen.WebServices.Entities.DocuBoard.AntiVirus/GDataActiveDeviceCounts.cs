namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public class GDataActiveDeviceCounts
    {
        public object LastMonthCounts { get; set; }

        public object ThisMonthCounts { get; set; }
    }
}
