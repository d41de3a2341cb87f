namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class DocumentationPage
    {
        public DocumentationPage(DocumentationPageDTO x)
        {
            I3D = x.I3D;
            ParentType = x.ParentType;
            ParentI3D = x.ParentI3D;
            IsDeleted = x.IsDeleted;
        }

        public static implicit operator DocumentationPage(DocumentationPageDTO x) => new DocumentationPage(x);

        public string Category { get; set; }

        public int I3D { get; set; }

        public bool IsDeleted { get; set; }

        public int? ParentI3D { get; set; }

        public DocumentationPageParentType? ParentType { get; set; }

        public object PropertyChanged { get; set; }

        public int SortOrder { get; set; }

        public object Variables { get; set; }

    }
}
