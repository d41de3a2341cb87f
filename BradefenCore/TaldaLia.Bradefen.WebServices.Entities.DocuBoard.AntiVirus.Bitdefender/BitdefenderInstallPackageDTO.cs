namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus.Bitdefender
{
    public class BitdefenderInstallPackageDTO
    {
    }
}
