using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementCommentDTO {
		public DateTime CreatedDate { get; set; }

		public int CustomerI3D { get; set; }

		public string Description { get; set; }

		public int I3D { get; set; }

		public int ObjectI3D { get; set; }

		public int ObjectKind { get; set; }

		public string ObjectSpecialKey { get; set; }

		public string ShortDescription { get; set; }
	}
}
