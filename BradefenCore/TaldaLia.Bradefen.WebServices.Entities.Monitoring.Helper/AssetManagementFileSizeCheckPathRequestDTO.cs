using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public class AssetManagementFileSizeCheckPathRequestDTO
    {
        public int FileSizeCheckID { get; set; }

        public AssetManagementFileSizeCheckPathFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
