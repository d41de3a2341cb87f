using DevExpress.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;

namespace Bradefen.Controls.Documentation.Entities
{
    /// <summary>
    /// What a documentation tree or list shows of a page: its id, name and place in the tree, without
    /// its content. A full DocumentationPage is one too.
    /// </summary>
    public class DocumentationPageOverview : BindableBase
    {
        private int _i3D;
        private string _name;
        private int? _parentI3D;
        private DocumentationPageParentType? _parentType;
        private int _rootI3D;
        private int _sortOrder;
        private bool _isDeleted;
        private bool _isTemplate;

        public DocumentationPageOverview()
        {
        }

        public DocumentationPageOverview(DocumentationPageOverviewDTO dto)
        {
            _i3D = dto.I3D;
            _name = dto.Name;
            _parentI3D = dto.ParentI3D;
            _parentType = dto.ParentType;
            _rootI3D = dto.RootI3D;
            _sortOrder = dto.SortOrder;
            _isDeleted = dto.IsDeleted;
            _isTemplate = dto.IsTemplate;
        }

        public int I3D { get => _i3D; set => SetProperty(ref _i3D, value, () => I3D); }

        public string Name { get => _name; set => SetProperty(ref _name, value, () => Name); }

        public int? ParentI3D { get => _parentI3D; set => SetProperty(ref _parentI3D, value, () => ParentI3D); }

        public DocumentationPageParentType? ParentType { get => _parentType; set => SetProperty(ref _parentType, value, () => ParentType); }

        public int RootI3D { get => _rootI3D; set => SetProperty(ref _rootI3D, value, () => RootI3D); }

        public int SortOrder { get => _sortOrder; set => SetProperty(ref _sortOrder, value, () => SortOrder); }

        public bool IsDeleted { get => _isDeleted; set => SetProperty(ref _isDeleted, value, () => IsDeleted); }

        public bool IsTemplate { get => _isTemplate; set => SetProperty(ref _isTemplate, value, () => IsTemplate); }
    }
}
