namespace Bradefen.Interfaces.DocuBoard.Documentation {
	public interface IWordDocPart {
		string ContentRtf { get; set; }

		object HideFooter { get; set; }

		object HideHeader { get; set; }

		object I3D { get; set; }

		object Name { get; set; }

		bool NameAsHeader { get; set; }

		object ParentDocI3D { get; set; }

		object RootI3D { get; set; }
	}
}
