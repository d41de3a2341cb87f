using Bradefen.Data.WebServices.Administration.MasterData;

namespace Bradefen.Data.WebServices.Administration.MandatoryArea {
	public class MandatoryExtendedDTO {
		public string Address { get; set; }

		public string BankOneBIC { get; set; }

		public string BankOneIBAN { get; set; }

		public object City { get; set; }

		public CountryDTO Country { get; set; }

		public int Default { get; set; }

		public int ESR { get; set; }

		public string Homepage { get; set; }

		public object I3D { get; set; }

		public string Mail { get; set; }

		public string Mandator { get; set; }

		public byte[] PictureEight { get; set; }

		public byte[] PictureFive { get; set; }

		public byte[] PictureFour { get; set; }

		public byte[] PictureOne { get; set; }

		public byte[] PictureSeven { get; set; }

		public byte[] PictureSix { get; set; }

		public byte[] PictureThree { get; set; }

		public byte[] PictureTwo { get; set; }

		public object PostalCode { get; set; }

		public int State { get; set; }

		public object Street { get; set; }

		public string Telephone { get; set; }
	}
}
