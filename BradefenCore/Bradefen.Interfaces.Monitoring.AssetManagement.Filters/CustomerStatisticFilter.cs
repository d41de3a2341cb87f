using System;

namespace Bradefen.Interfaces.Monitoring.AssetManagement.Filters {
	public class CustomerStatisticFilter {
		public DateTime SpecificFrom { get; set; }
	}
}
