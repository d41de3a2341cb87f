/*
 * Code-behind for the package details view that loads the package's versions lazily, when the
 * version tab becomes the selected tab of a layout group.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.LayoutControl;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.PackageManagement.Package
{
    /// <summary>
    /// Interaktionslogik für PackageView.xaml
    /// </summary>
    public partial class PackageView
    {
        public PackageView()
        {
            InitializeComponent();
        }

        public PackageViewModel ViewModel => DataContext as PackageViewModel;

        private void LayoutGroup_OnSelectedTabChildChanged(object sender,
            ValueChangedEventArgs<FrameworkElement> e
        )
        {
            if (e.NewValue is not LayoutGroup layoutGroup)
            {
                return;
            }

            if (ViewModel is null)
            {
                return;
            }

            // The load is started without being awaited; switching back to this tab later does not
            // refetch, because LoadVersions returns early once VersionsWasLoaded is set.
            if (layoutGroup == VersionTab)
            {
                ViewModel.LoadVersions().Forget();
            }
        }
    }
}
