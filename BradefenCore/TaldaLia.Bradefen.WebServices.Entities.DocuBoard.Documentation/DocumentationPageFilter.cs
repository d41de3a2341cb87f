namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class DocumentationPageFilter
    {
        public object I3Ds { get; set; }

        public bool IsTemplate { get; set; }

        public object ParentI3Ds { get; set; }

        public object ParentType { get; set; }

        public object RootI3Ds { get; set; }

        public bool WithoutParentType { get; set; }
    }
}
