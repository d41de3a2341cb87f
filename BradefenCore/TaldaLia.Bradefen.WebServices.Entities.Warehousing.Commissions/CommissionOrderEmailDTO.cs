namespace TaldaLia.Bradefen.WebServices.Entities.Warehousing.Commissions
{
    public class CommissionOrderEmailDTO
    {
        public string BodyRtf { get; set; }

        public string Subject { get; set; }

        public global::System.Collections.Generic.List<string> To { get; set; }
    }
}
