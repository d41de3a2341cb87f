namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP
{
    public class AssetManagementSNMPOidInformationDTO
    {
    }
}
