using System;

namespace Bradefen.Data.WebServices.Administration.Customization {
	public class ModuleCustomPropertyValueDTO {
		public int I3D { get; set; }

		public int ModuleCustomPropertyI3D { get; set; }

		public int ObjectI3D { get; set; }

		public int ObjectKind { get; set; }

		public bool Sealed { get; set; }

		public bool? ValueBoolean { get; set; }

		public byte[] ValueBytes { get; set; }

		public DateTime? ValueDateTime { get; set; }

		public decimal? ValueDecimal { get; set; }

		public string ValueEncryptedString { get; set; }

		public byte[] ValueImage { get; set; }

		public int? ValueInteger { get; set; }

		public string ValueString { get; set; }

		public string ValueText { get; set; }
	}
}
