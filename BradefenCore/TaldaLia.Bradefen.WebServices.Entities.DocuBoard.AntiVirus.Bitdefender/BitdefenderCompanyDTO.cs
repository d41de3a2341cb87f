namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus.Bitdefender
{
    public class BitdefenderCompanyDTO
    {
        public string APIHost { get; set; }

        public string APISecret { get; set; }

        public string CompanyId { get; set; }

        public int? CustomerI3D { get; set; }

        public int I3D { get; set; }
    }
}
