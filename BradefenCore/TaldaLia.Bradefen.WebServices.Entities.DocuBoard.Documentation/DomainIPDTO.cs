namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class DomainIPDTO
    {
        public static object SubnetMask { get; set; }
    }
}
