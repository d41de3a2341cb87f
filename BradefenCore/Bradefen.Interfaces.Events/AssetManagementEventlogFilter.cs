using System;

namespace Bradefen.Interfaces.Events {
	public class AssetManagementEventlogFilter {
		public global::System.Collections.Generic.List<int> CustomerI3D { get; set; }

		public DateTime DateOfOccurenceFrom { get; set; }

		public DateTime DateOfOccurenceTo { get; set; }
	}
}
