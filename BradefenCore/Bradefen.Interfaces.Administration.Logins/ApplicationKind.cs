using System;

namespace Bradefen.Interfaces.Administration.Logins {
	/// <summary>
	/// A licensed module: one fixed instance each, with the id of its licence on the licence server
	/// (DocuBoard.Contracts.Bradefen.LicenseGuids hands these on).
	/// </summary>
	public class ApplicationKind {
		private ApplicationKind(string licenseGuid, string name) {
			LicenseGuid = new Guid(licenseGuid);
			Name = name;
		}

		public static ApplicationKind BrimevanBradefenUpdater { get; } = new ApplicationKind("0a1719c7-6cf6-4c6c-8383-280bce1124f5", nameof(BrimevanBradefenUpdater));

		public static ApplicationKind BrimevanCompliance { get; } = new ApplicationKind("a62f90ae-4958-4b9d-9757-f2470ff29413", nameof(BrimevanCompliance));

		public static ApplicationKind BrimevanDirectNowRealtimeConnection { get; } = new ApplicationKind("d12a5e1f-d9c0-4387-9281-a11ba0c615c1", nameof(BrimevanDirectNowRealtimeConnection));

		public static ApplicationKind BrimevanInventory { get; } = new ApplicationKind("def243de-88ad-4630-b979-39cff7f5d0d9", nameof(BrimevanInventory));

		public static ApplicationKind BrimevanMonitoring { get; } = new ApplicationKind("b82a0a56-2ffb-481e-85ff-c07585c01d8e", nameof(BrimevanMonitoring));

		public static ApplicationKind BrimevanPro { get; } = new ApplicationKind("d1a43b76-b38f-4f57-8733-5a30ec58f2ad", nameof(BrimevanPro));

		public static ApplicationKind BrimevanRFlow { get; } = new ApplicationKind("74a19d9f-3156-465d-9900-62706789135b", nameof(BrimevanRFlow));

		public static ApplicationKind BrimevanSupRemo { get; } = new ApplicationKind("e279a068-d78c-48c1-bcb8-b881743ac078", nameof(BrimevanSupRemo));

		public static ApplicationKind INotify { get; } = new ApplicationKind("ecc5b6c5-076d-42ff-b47d-8c8fdf6f9678", nameof(INotify));

		public Guid LicenseGuid { get; }

		public string Name { get; }
	}
}
