/*
 * Tree node for the package root. It shows a localized package label followed by the package's
 * name, and keeps that label current by listening to the package's property changes. Initialize
 * needs a view model whose Package is non-null, and it leaves the node without children.
 */
using System.ComponentModel;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.Tree
{
    public class OwnPackageRootTreeItem : TreeItemViewModel
    {
        #region fields

        private OwnPackageRootViewModel _content;

        #endregion

        #region properties

        public OwnPackageRootViewModel Content
        {
            get => _content;
            set
            {
                Set(ref _content, value);
            }
        }


        /// <summary>
        /// The label is followed by " - " and the name when a name exists: with name Foo it reads
        /// label - Foo, and with a null or empty name it shows the label alone.
        /// </summary>
        public override string DisplayText => LocalizedStrings.NavigationTreeViewModel_Paket + (string.IsNullOrEmpty(Content?.Package?.Name) ? "" : " - ") + Content?.Package?.Name;
        #endregion
        #region constructor

        public OwnPackageRootTreeItem(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Hardware);
        }

        #endregion

        #region functions

        public void Initialize(OwnPackageRootViewModel packageRoot)
        {
            Content = packageRoot;

            Content.Package.PropertyChanged += Content_PropertyChanged;
            
            Children.Clear();

        }

        private void Content_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of the package's Name property refreshes the label; other property
            // changes are ignored.
            if(e.PropertyName == nameof(Content.Package.Name))
            {
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        #endregion
    }
}
