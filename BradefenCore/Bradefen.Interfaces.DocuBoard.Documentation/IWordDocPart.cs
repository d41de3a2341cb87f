namespace Bradefen.Interfaces.DocuBoard.Documentation {
	public interface IWordDocPart {
		string ContentRtf { get; set; }

		bool? HideFooter { get; set; }

		bool? HideHeader { get; set; }

		int I3D { get; set; }

		string Name { get; set; }

		bool NameAsHeader { get; set; }

		int? ParentDocI3D { get; }

		int RootI3D { get; set; }
	}
}
