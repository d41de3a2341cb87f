namespace Bradefen.Data.Entities.ReportEngine {
	public class ReportVersionDataEntity {
		public global::System.Collections.Generic.List<string> GroupGUIDList { get; set; }

		public byte[] ReportData { get; set; }

		public string ReportName { get; set; }
	}
}
