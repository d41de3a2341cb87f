namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard
{
    public class UpdatedPackagesInfoDTO
    {
    }
}
