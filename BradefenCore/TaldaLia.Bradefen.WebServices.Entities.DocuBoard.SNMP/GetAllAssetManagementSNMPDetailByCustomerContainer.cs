namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP
{
    public class GetAllAssetManagementSNMPDetailByCustomerContainer
    {
        public int CustomerId { get; set; }
    }
}
