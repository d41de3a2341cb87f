/*
 * Tree node for one install step. Initialize picks an icon from the step's runtime type, stores
 * the step, and subscribes to its property changes so that the label, built from step order and
 * name, follows renames. The node has no children.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels;
using System.ComponentModel;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.Tree
{
    public class OwnPackageStepTreeItem : TreeItemViewModel
    {

        #region fields

        private OwnPackageStepViewModel _content;

        #endregion

        #region properties


        public OwnPackageStepViewModel Content
        {
            get => _content;
            set
            {
                Set(ref _content, value);
            }
        }

        /// <summary>
        /// Content must be set before this is read. StepOrder is set by the steps root before this
        /// node is created, so later order changes do not refresh the label.
        /// </summary>
        public override string DisplayText => string.Format(LocalizedStrings.OwnPackageStepTreeItem_DisplayText, Content.StepOrder ,Content.StepName);


        #endregion


        

        #region constructor

        public OwnPackageStepTreeItem(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.OwnPackageStep);
        }

        #endregion

        #region functions

        public void Initialize(OwnPackageStepViewModel step)
        {
            switch (step)
            {
                case OwnPackageInstallStepViewModel _:
                    Image = new BitmapImage(ResourceLinks.OwnPackageInstall);
                    break;
                case OwnPackageCopyFileStepViewModel _:
                    Image = new BitmapImage(ResourceLinks.OwnPackageCopyFile);
                    break;
                case OwnPackageRebootStepViewModel _:
                    Image = new BitmapImage(ResourceLinks.OwnPackageReboot);
                    break;
                // Any other step type gets the generic step icon the constructor already set.
                default:
                    Image = new BitmapImage(ResourceLinks.OwnPackageStep);
                    break;
            }

            Content = step;

            Content.PropertyChanged += Content_PropertyChanged;
            Children.Clear();
        }

        private void Content_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only StepName triggers a refresh; other changes, StepOrder included, leave the label
            // as it was.
            if( e.PropertyName == nameof(OwnPackageStepViewModel.StepName))
            {
                NotifyOfPropertyChange(() => DisplayText);
            }
        }
        #endregion
    }
}
