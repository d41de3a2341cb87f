using System.Collections.Generic;
using System.Linq;
using Bradefen.Controls.Documentation.VariableTemplates.Base;
using Bradefen.Interfaces.DocuBoard.Documentation;
using DevExpress.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;

namespace Bradefen.Controls.Documentation.Entities
{
    /// <summary>
    /// One page of a documentation (or of a template): its rich text, where it hangs in the tree
    /// (ParentType and ParentI3D, SortOrder among its siblings) and the variables placed on it.
    /// Every change raises PropertyChanged, so a preview can refresh.
    /// </summary>
    public class DocumentationPage : DocumentationPageOverview, IWordDocPart
    {
        private string _contentRtf;
        private string _category;
        private bool _nameAsHeader;
        private bool? _hideHeader;
        private bool? _hideFooter;
        private List<DocumentationPageVariable> _variables = new List<DocumentationPageVariable>();

        public DocumentationPage()
        {
        }

        public DocumentationPage(DocumentationPageDTO dto) : base(dto)
        {
            _contentRtf = dto.ContentRtf;
            _category = dto.Category;
            _nameAsHeader = dto.NameAsHeader;
            _hideHeader = dto.HideHeader;
            _hideFooter = dto.HideFooter;
            _variables = dto.Variables?.Select(variable => new DocumentationPageVariable(variable)).ToList() ?? new List<DocumentationPageVariable>();
        }

        public string ContentRtf { get => _contentRtf; set => SetProperty(ref _contentRtf, value, () => ContentRtf); }

        /// <summary>
        /// The parent page's I3D when the page hangs under another page; null under a customer or
        /// the documentation root.
        /// </summary>
        public int? ParentDocI3D => ParentType == DocumentationPageParentType.DocumentationPage ? ParentI3D : null;

        public string Category { get => _category; set => SetProperty(ref _category, value, () => Category); }

        public bool NameAsHeader { get => _nameAsHeader; set => SetProperty(ref _nameAsHeader, value, () => NameAsHeader); }

        public bool? HideHeader { get => _hideHeader; set => SetProperty(ref _hideHeader, value, () => HideHeader); }

        public bool? HideFooter { get => _hideFooter; set => SetProperty(ref _hideFooter, value, () => HideFooter); }

        public List<DocumentationPageVariable> Variables { get => _variables; set => SetProperty(ref _variables, value, () => Variables); }

        public DocumentationPageDTO ToDto()
        {
            return new DocumentationPageDTO
            {
                I3D = I3D,
                Name = Name,
                ContentRtf = ContentRtf,
                ParentI3D = ParentI3D,
                ParentType = ParentType,
                RootI3D = RootI3D,
                SortOrder = SortOrder,
                IsDeleted = IsDeleted,
                IsTemplate = IsTemplate,
                Category = Category,
                NameAsHeader = NameAsHeader,
                HideHeader = HideHeader,
                HideFooter = HideFooter,
                Variables = Variables?.Select(variable => variable.ToDto()).ToList()
            };
        }
    }
}
