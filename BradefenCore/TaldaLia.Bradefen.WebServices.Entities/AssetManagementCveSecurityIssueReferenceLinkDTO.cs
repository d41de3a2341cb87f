namespace TaldaLia.Bradefen.WebServices.Entities
{
    public class AssetManagementCveSecurityIssueReferenceLinkDTO
    {
        public int CveEntryID { get; set; }

        public string Description { get; set; }

        public object Link { get; set; }
    }
}
