using System.Data;
using System.Threading.Tasks;

namespace Bradefen.Interfaces.DocuBoard.Documentation {
	public interface IWordDocDataProvider {
		global::System.Collections.Generic.IList<IWordDocPlaceholder> GetAvailablePlaceholders();

		Task<global::System.Drawing.Image> GetImage(IWordDocPlaceholder placeholder, int? id);

		Task<DataTable> GetTable(IWordDocPlaceholder placeholder, int? id, DocumentationPageVariableType type);

		Task<string> GetText(IWordDocPlaceholder placeholder, int? relatedId);
	}
}
