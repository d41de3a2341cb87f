namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class DocumentationPageOverviewDTO
    {
        public int I3D { get; set; }

        public bool IsDeleted { get; set; }

        public bool IsTemplate { get; set; }

        public string Name { get; set; }

        public int? ParentI3D { get; set; }

        public DocumentationPageParentType? ParentType { get; set; }

        public int RootI3D { get; set; }

        public int SortOrder { get; set; }
    }
}
