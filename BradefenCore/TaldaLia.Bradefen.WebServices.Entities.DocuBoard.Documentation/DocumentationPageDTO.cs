using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class DocumentationPageDTO : DocumentationPageOverviewDTO
    {
        public string Category { get; set; }

        public string ContentRtf { get; set; }

        public bool HideFooter { get; set; }

        public bool HideHeader { get; set; }

        public int I3D { get; set; }

        public bool IsTemplate { get; set; }

        public string Name { get; set; }

        public bool NameAsHeader { get; set; }

        public int? ParentI3D { get; set; }

        public DocumentationPageParentType ParentType { get; set; }

        public int RootI3D { get; set; }

        public int SortOrder { get; set; }

        public List<DocumentationPageVariableDTO> Variables { get; set; }
    }
}
