using System;

namespace Bradefen.Interfaces.Events {
	public class AssetManagementEventlogFilter {
		public int Amount { get; set; }

		public global::System.Collections.Generic.List<int> CustomerI3D { get; set; }

		public DateTime DateOfOccurenceFrom { get; set; }

		public DateTime DateOfOccurenceTo { get; set; }

		public global::System.Collections.Generic.List<Guid?> DeviceGuids { get; set; }

		public global::System.Collections.Generic.List<int> DeviceI3D { get; set; }

		public global::System.Collections.Generic.List<int> DeviceId { get; set; }

		public global::System.Collections.Generic.List<int> EventIds { get; set; }

		public global::System.Collections.Generic.List<string> ProviderNames { get; set; }

		public global::System.Collections.Generic.List<AssetManagementEventSeverityType> Severities { get; set; }
	}
}
