namespace GarteRex.WebServices.Core.Entities.CveArea
{
    public class CveSecurityIssueReferenceLinkDTO
    {
        public int CveEntryId { get; set; }

        public string Description { get; set; }

        public object Link { get; set; }
    }
}
