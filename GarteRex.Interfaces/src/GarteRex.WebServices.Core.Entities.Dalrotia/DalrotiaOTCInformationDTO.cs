namespace GarteRex.WebServices.Core.Entities.Dalrotia {
	public class DalrotiaOTCInformationDTO {
		public object DalrotiaProductID { get; set; }

		public object DalrotiaProductName { get; set; }

		public object DalrotiaRuntime { get; set; }

		public object DalrotiaUsers { get; set; }

		public object EMail { get; set; }

		public object OTC { get; set; }
	}
}
