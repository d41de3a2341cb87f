namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus.Bitdefender
{
    public class BitdefenderInstallationFilter
    {
        public int? CustomerI3D { get; set; }
    }
}
