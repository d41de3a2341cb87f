namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public class GDataEngine {
		public static GDataEngine Double { get; set; }
	}
}
