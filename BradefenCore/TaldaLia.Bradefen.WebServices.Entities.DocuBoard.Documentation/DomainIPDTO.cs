namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class DomainIPDTO
    {
        public object SubnetMask { get; set; }
    }
}
