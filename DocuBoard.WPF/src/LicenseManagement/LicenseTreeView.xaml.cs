/*
 * Forwards the tree control's selection into the bound LicenseTreeViewModel's SelectedCategory.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.LicenseManagement
{
    /// <summary>Interaction logic for LicenseTreeView.xaml</summary>
    public partial class LicenseTreeView : UserControl
    {
        private LicenseTreeViewModel _viewModel;

        /// <summary>
        ///     Initializes a new instance of the <see cref="T:DocuBoard.WPF.Views.LicenseManagement.LicenseTreeView" />
        ///     class.
        /// </summary>
        public LicenseTreeView()
        {
            InitializeComponent();
        }

        private void TreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // DataContext is read on every selection change, so the current view model receives
            // the value.
            _viewModel = (LicenseTreeViewModel) DataContext;
            // Any selected object that is not a LicenseTreeViewItem gives null, which clears
            // SelectedCategory.
            var item = e.NewValue as LicenseTreeViewItem;
            _viewModel.SelectedCategory = item;
        }
    }
}
