/*
 * Provides a tree node for a custom-field table whose content is a single custom category layout,
 * taken from IoC in the constructor. Initialize stores the device id, object kind, customer and
 * optional SID, and returns the node for chaining. Every read of ContentViewModel passes the
 * current values into the layout's Initialize, so values set after construction reach the layout
 * on its next read.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Host;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Bradefen.Interfaces;
using Bradefen.Interfaces.CustomCategory;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory
{
    public sealed class CustomCategoryColumnTreeItemViewModel : TreeItemViewModel
    {
        private int _customerI3D;
        private object _contentViewModel;


        public CustomCategoryColumnTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            ContentViewModel = IoC.Get<CustomCategoryLayoutViewModel>();
            Image = new BitmapImage(ResourceLinks.Table);
        }

        public override object ContentViewModel
        {
            // Runs on each get; the null-conditional call skips Initialize while no content is
            // set.
            get
            {
                ((CustomCategoryLayoutViewModel)_contentViewModel)?.Initialize(ObjectKind, DeviceI3D, _customerI3D, ObjectSid);
                return _contentViewModel;
            } 
            protected set { _contentViewModel = value; }
        }

        public int DeviceI3D { get; set; }
        public AssetManagementCustomCategoryObjectKind ObjectKind { get; set; }
        public string ObjectSid { get; set; }

        public override string DisplayText => LocalizedStrings.CustomCategoryColumnSettingsViewModel_CustomCategoryColumnSettingsViewModel_EigeneFelder;

        public CustomCategoryColumnTreeItemViewModel Initialize(long deviceI3D, AssetManagementCustomCategoryObjectKind objectKind, int customerI3D, string objectSid = "")
        {
            // The long id is narrowed with an explicit cast to fit the int DeviceI3D.
            DeviceI3D = (int)deviceI3D;
            ObjectSid = objectSid;
            ObjectKind = objectKind;
            _customerI3D = customerI3D;

            return this;
        }
    }
}
