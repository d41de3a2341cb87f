using System;

namespace Bradefen.Data.WebServices.DocuBoard {
	public class AssetManagementDeviceRatingDTO {
		public string Caption { get; set; }

		public string Comment { get; set; }

		public int CustomerI3D { get; set; }

		public int ObjectI3D { get; set; }

		public object ObjectKind { get; set; }

		public int Rating { get; set; }

		public DateTime RatingDate { get; set; }
	}
}
