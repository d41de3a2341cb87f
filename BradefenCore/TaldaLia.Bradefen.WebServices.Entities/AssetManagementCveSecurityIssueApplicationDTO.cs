namespace TaldaLia.Bradefen.WebServices.Entities
{
    public class AssetManagementCveSecurityIssueApplicationDTO
    {
        public object Application { get; set; }

        public int CveEntryID { get; set; }

        public object Publisher { get; set; }

        public string Version { get; set; }
    }
}
