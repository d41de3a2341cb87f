using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;

namespace Bradefen.Interfaces.DocuBoard.Documentation {
	public interface IWordDocDataConnector {
		Task<global::Bradefen.Interfaces.BL.Result<global::System.Collections.Generic.List<DocumentationPagesHeaderStyleDTO>>> GetHeaderStyle(DocumentationPagesHeaderStyleFilter value);

		Task<global::Bradefen.Interfaces.BL.Result<global::System.Collections.Generic.List<DocumentationPagesStylesDTO>>> GetPageStyles(DocumentationPagesStylesFilter value);

		Task<global::Bradefen.Interfaces.BL.Result<global::System.Collections.Generic.List<DocumentationPagesTableStyleDTO>>> GetTableStyles(DocumentationPagesTableStyleFilter value);
	}
}
