namespace TaldaLia.Bradefen.WebServices.Entities.Warehousing.Commissions
{
    public class CommissionOrderEmailDTO
    {
        public string BodyRtf { get; set; }

        public string Subject { get; set; }

        public object To { get; set; }
    }
}
