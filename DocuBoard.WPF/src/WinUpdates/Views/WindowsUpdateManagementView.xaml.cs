/*
 * Code-behind for the update management window. Whenever the tabbed layout switches tabs, it swaps
 * the merged ribbon so the main ribbon shows only the active tab's commands.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.LayoutControl;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.WinUpdates.Views
{
    public partial class WindowsUpdateManagementView : UserControl
    {
        private WindowsUpdateManagementViewModel _viewModel;

        public WindowsUpdateManagementView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
           if (DataContext is not WindowsUpdateManagementViewModel windowsUpdateManagementViewModel)
            {
                return;
            }

            _viewModel = windowsUpdateManagementViewModel;
        }

        private void LayoutGroup_OnSelectedTabChildChanged(object sender, DevExpress.Xpf.Core.ValueChangedEventArgs<FrameworkElement> e)
        {
            // Unmerging first removes the previous tab's ribbon. If the new tab has no ribbon to
            // merge, the main ribbon stays unmerged.
            MyRibbonControl.UnMerge();

            var selectedTabChild = TabGroup?.SelectedTabChild as LayoutGroup;

            // Only the first UIElement child of the selected group is checked, and only when that
            // child is a LayoutItem; its Content must implement IHaveRibbonToMerge for a merge to
            // happen.
            var control = selectedTabChild?.Children.OfType<UIElement>().FirstOrDefault();

            var contentControl = (control as LayoutItem)?.Content;

            if (contentControl == null)
            {
                return;
            }

            if (contentControl is IHaveRibbonToMerge haveRibbonToMerge)
            {
	            MyRibbonControl.Merge(haveRibbonToMerge.Ribbon);
            }
        }
    }
}
