namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class CopyDocumentationPageTemplateRequest
    {
        public int CustomerI3D { get; set; }

        public object DocumentationPageI3Ds { get; set; }

        public int? ParentPageI3D { get; set; }

        public int? ParentRootI3D { get; set; }

        public int RootI3D { get; set; }
    }
}
