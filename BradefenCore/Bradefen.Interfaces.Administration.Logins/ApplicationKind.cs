using System;

namespace Bradefen.Interfaces.Administration.Logins {
	public class ApplicationKind {
		public static ApplicationKind BrimevanBradefenUpdater { get; set; }

		public static ApplicationKind BrimevanCompliance { get; set; }

		public static ApplicationKind BrimevanDirectNowRealtimeConnection { get; set; }

		public static ApplicationKind BrimevanInventory { get; set; }

		public static ApplicationKind BrimevanMonitoring { get; set; }

		public static ApplicationKind BrimevanPro { get; set; }

		public static ApplicationKind BrimevanRFlow { get; set; }

		public static ApplicationKind BrimevanSupRemo { get; set; }

		public static ApplicationKind INotify { get; set; }

		public Guid LicenseGuid { get; set; }

		public object Name { get; set; }
	}
}
