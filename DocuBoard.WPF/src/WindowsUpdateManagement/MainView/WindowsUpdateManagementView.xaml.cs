/*
 * Keeps the outer ribbon and the view model in step with whichever tab of the layout group is
 * selected. On each tab change, the handler finds the user control hosted in that tab and merges
 * its ribbon if it offers one. It then hands the control's DataContext to the view model as the
 * active item and sets the tab flag that matches that DataContext's type.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.LayoutControl;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.DeviceUpdateSettings;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.ListView;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.UpdateHistory;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView;

/// <summary>
/// Interaction logic for WindowsUpdateManagementView.xaml
/// </summary>
public partial class WindowsUpdateManagementView : UserControl
{
    public WindowsUpdateManagementView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Null when DataContext is not a WindowsUpdateManagementViewModel, because it uses an as cast.
    /// </summary>
    private WindowsUpdateManagementViewModel ViewModel => DataContext as WindowsUpdateManagementViewModel;

    private void LayoutGroup_OnSelectedTabChildChanged(object sender, DevExpress.Xpf.Core.ValueChangedEventArgs<System.Windows.FrameworkElement> e)
    {
        // Unmerging first removes the previous tab's ribbon even when the new tab has no ribbon or
        // no content to show.
        MyRibbonControl.UnMerge();

        // Walks from the selected tab, as a LayoutGroup, to its first UIElement child, as a
        // LayoutItem, and takes that item's Content. A null or a mismatched type at any step
        // yields null, and the handler then returns early.
        var userControlToAddOrRemoveFromLayoutGroup = ((TabGroup?.SelectedTabChild as LayoutGroup)
                                                       ?.Children.OfType<UIElement>().FirstOrDefault() as LayoutItem)
                                                      ?.Content;
        if (userControlToAddOrRemoveFromLayoutGroup == null)
        {
            return;
        }

        if (userControlToAddOrRemoveFromLayoutGroup is IHaveRibbonToMerge haveRibbon)
        {
            MyRibbonControl.Merge(haveRibbon.Ribbon);
        }

        if (userControlToAddOrRemoveFromLayoutGroup is UserControl userControl)
        {
            // All four flags are cleared before any is set, so a tab whose DataContext matches
            // none of the four types leaves every flag false.
            ViewModel.ActiveItem = userControl.DataContext;
            ViewModel.SelectedTabIsSpecialProductSettings = false;
            ViewModel.SelectedTabIsDeviceSettings = false;
            ViewModel.SelectedTabIsHistory = false;
            ViewModel.SelectedTabIsListView = false;

            if (userControl.DataContext is SpecialProductSettingsViewModel)
            {
                ViewModel.SelectedTabIsSpecialProductSettings = true;
            }
            if (userControl.DataContext is DeviceUpdateSettingsViewModel)
            {
                ViewModel.SelectedTabIsDeviceSettings = true;
            }
            if (userControl.DataContext is UpdateHistoryViewModel)
            {
                ViewModel.SelectedTabIsHistory = true;
            }
            if (userControl.DataContext is WinUpdateListViewViewModel)
            {
                ViewModel.SelectedTabIsListView = true;
            }
        }
    }
}
