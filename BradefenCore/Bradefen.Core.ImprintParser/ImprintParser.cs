using Bradefen.Core.ImprintParser.DataModel;

namespace Bradefen.Core.ImprintParser {
	/// <summary>
	/// Reads the contact data of a company out of the text of its imprint.
	/// </summary>
	public abstract class ImprintParser {
		public abstract Contact ParseImprint(string imprint);
	}
}
