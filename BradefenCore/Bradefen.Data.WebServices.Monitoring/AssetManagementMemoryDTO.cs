using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementMemoryDTO {
		public object AdditionalInformation { get; set; }

		public string Capacity { get; set; }

		public string Caption { get; set; }

		public object CimClass { get; set; }

		public string CreationClassName { get; set; }

		public int? DataWidth { get; set; }

		public string Description { get; set; }

		public int DeviceI3D { get; set; }

		public string DeviceLocator { get; set; }

		public int? FormFactor { get; set; }

		public bool? HotSwappable { get; set; }

		public object Id { get; set; }

		public DateTime? InstallDate { get; set; }

		public int? InterleaveDataDepth { get; set; }

		public int? InterleavePosition { get; set; }

		public string Location { get; set; }

		public string Manufacturer { get; set; }

		public int MemoryArrayI3D { get; set; }

		public int? MemoryType { get; set; }

		public string Model { get; set; }

		public string Name { get; set; }

		public string OtherIdentifyingInfo { get; set; }

		public string PartNumber { get; set; }

		public int? PositionInRow { get; set; }

		public bool? PoweredOn { get; set; }

		public bool? Removable { get; set; }

		public object RemovableBool { get; set; }

		public bool? Replaceable { get; set; }

		public object ReplaceableBool { get; set; }

		public object RowPosition { get; set; }

		public string SKU { get; set; }

		public string SerialNumber { get; set; }

		public string Speed { get; set; }

		public string Status { get; set; }

		public string Tag { get; set; }

		public int? TotalWidth { get; set; }

		public object Type { get; set; }

		public int? TypeDetail { get; set; }

		public string Version { get; set; }
	}
}
