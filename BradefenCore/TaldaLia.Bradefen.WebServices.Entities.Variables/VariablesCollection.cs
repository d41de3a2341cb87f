using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Variables {
	public static class VariablesCollection {
		/// <summary>
		/// The variables of a contract kind's mail template.
		/// </summary>
		public static List<string> ContractTypVariables => new List<string> {
			"@@Vertragsdatum@@",
			"@@VertragsNr@@",
			"@@ReferenzNr@@",
			"@@VertragsName@@",
			"@@Abrechnungsbeginn@@",
			"@@Vertragsende@@",
		};
	}
}
