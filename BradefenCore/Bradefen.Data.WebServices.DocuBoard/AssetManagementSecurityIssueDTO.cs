namespace Bradefen.Data.WebServices.DocuBoard {
	public class AssetManagementSecurityIssueDTO {
		public object AccessComplexity { get; set; }

		public object AccessVector { get; set; }

		public object Authentication { get; set; }

		public object AvailabilityImpact { get; set; }

		public object ConfidentialityImpact { get; set; }

		public int CustomerI3D { get; set; }

		public object CveID { get; set; }

		public object CveSecurityIssueApplications { get; set; }

		public object CveSecurityIssueReferenceLinks { get; set; }

		public string Description { get; set; }

		public int DeviceI3D { get; set; }

		public string ExternalEntryID { get; set; }

		public object ExternalEntryIDKind { get; set; }

		public object GenerationDate { get; set; }

		public object IntegrityImpact { get; set; }

		public object Score { get; set; }

		public object Source { get; set; }
	}
}
