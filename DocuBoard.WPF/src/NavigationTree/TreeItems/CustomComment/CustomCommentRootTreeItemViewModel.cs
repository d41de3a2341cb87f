/*
 * Provides a notes node in the navigation tree that targets one object, either by numeric I3D or
 * by a special key string, together with an optional customer and an object kind. Each Initialize
 * overload fills only its own target field. ContentViewModel builds a fresh
 * CustomCommentTreeItemViewModel on every read, and each one starts its own load from the service.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Bradefen.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment
{
    public class CustomCommentRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _assetManagementServerService;
        private int? _customerI3D;
        private int _objectI3D;
        private BradefenObjectKindNumeric _objecktKind;
        private string _objectSpecialKey;

        public CustomCommentRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService assetManagementServerService) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Notiz);
            _assetManagementServerService = assetManagementServerService;
        }

        public override string DisplayText => LocalizedStrings.Notiz;

        public override object ContentViewModel
        {
            get
            {
                // A nonzero I3D takes precedence over the key, so after the int overload has set
                // one, a later string overload still leads to the I3D constructor.
                if(_objectI3D != 0)
                {
                    return new CustomCommentTreeItemViewModel(_assetManagementServerService,_customerI3D,_objectI3D, _objecktKind);
                }
                return new CustomCommentTreeItemViewModel(_assetManagementServerService,_customerI3D,_objectSpecialKey, _objecktKind);
            }
        }

        public void Initialize(int? customerI3D, int objectI3D, BradefenObjectKindNumeric objecktKind)
        {
            _customerI3D = customerI3D;
            _objectI3D = objectI3D;
            _objecktKind = objecktKind;
        }

        public void Initialize(int? customerI3D, string objectSpecialKey, BradefenObjectKindNumeric objecktKind)
        {
            _customerI3D = customerI3D;
            _objectSpecialKey = objectSpecialKey;
            _objecktKind = objecktKind;
        }
    }
}
