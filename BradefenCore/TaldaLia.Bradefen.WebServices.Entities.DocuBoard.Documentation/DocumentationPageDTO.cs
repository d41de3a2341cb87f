namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class DocumentationPageDTO : DocumentationPageOverviewDTO
    {
        public int I3D { get; set; }

        public int? ParentI3D { get; set; }

        public DocumentationPageParentType ParentType { get; set; }
    }
}
