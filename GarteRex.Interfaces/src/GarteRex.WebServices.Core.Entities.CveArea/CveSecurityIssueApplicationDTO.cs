namespace GarteRex.WebServices.Core.Entities.CveArea
{
    public class CveSecurityIssueApplicationDTO
    {
        public object Application { get; set; }

        public int CveEntryId { get; set; }

        public object Publisher { get; set; }

        public string Version { get; set; }
    }
}
