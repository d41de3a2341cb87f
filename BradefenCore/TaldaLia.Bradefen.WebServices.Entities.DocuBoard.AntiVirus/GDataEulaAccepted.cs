namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus {
	public class GDataEulaAccepted {
		public bool Accepted { get; set; }
	}
}
