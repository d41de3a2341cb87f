namespace GarteRex.WebServices.Core.Entities.CveArea {
	public class CveSecurityIssueDTO {
		public string AccessComplexity { get; set; }

		public int BradefenId { get; set; }

		public string AccessVector { get; set; }

		public string Authentication { get; set; }

		public string AvailabilityImpact { get; set; }

		public string ConfidentialityImpact { get; set; }

		public string CveEntryId { get; set; }

		public global::System.Collections.Generic.List<CveSecurityIssueApplicationDTO> CveSecurityIssueApplications { get; set; }

		public global::System.Collections.Generic.List<CveSecurityIssueReferenceLinkDTO> CveSecurityIssueReferenceLinks { get; set; }

		public string Description { get; set; }

		public global::System.DateTime GenerationDate { get; set; }

		public string IntegrityImpact { get; set; }

		public global::System.DateTime PublishedDateTime { get; set; }

		public double Score { get; set; }

		public string Source { get; set; }
	}
}
