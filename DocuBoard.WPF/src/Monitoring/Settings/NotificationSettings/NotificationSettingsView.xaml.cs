/*
 * Hosts a tabbed settings layout whose ribbon follows the selected tab. The ribbon of the element
 * named NotificationSettingsAssignmentView is merged at construction. On each tab change the
 * ribbon is unmerged and the selected tab's content is found. If that content offers a ribbon, it
 * is merged. A UserControl's DataContext becomes the view model's active item, with two flags
 * marking which kind of view model it is.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.LayoutControl;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings
{
    public partial class NotificationSettingsView : UserControl
    {
        public NotificationSettingsView()
        {
            InitializeComponent();
            // Merged at construction so a ribbon is present before the first tab change event
            // fires.
            MyRibbonControl.Merge(NotificationSettingsAssignmentView.Ribbon);
        }

        /// <summary>
        /// Uses an "as" cast, so this is null whenever the DataContext is of any other type.
        /// </summary>
        private NotificationSettingsViewModel ViewModel => DataContext as NotificationSettingsViewModel;

        private void LayoutGroup_OnSelectedTabChildChanged(object sender, ValueChangedEventArgs<FrameworkElement> e)
        {
            // Unmerge first so the previous tab's ribbon does not linger when the new content has
            // no ribbon or the method returns early.
            MyRibbonControl.UnMerge();
            // Takes the selected tab as a LayoutGroup, then its first UIElement child as a
            // LayoutItem; any failed cast or missing child yields null.
            LayoutItem selectedTab = (TabGroup?.SelectedTabChild as LayoutGroup)?.Children.OfType<UIElement>().FirstOrDefault() as LayoutItem;
            UIElement content = selectedTab?.Content as UIElement;
            // Content-less tabs leave the ribbon unmerged and the active item and flags unchanged.
            if (content is null)
            {
                return;
            }

            if (content is IHaveRibbonToMerge hasRibbonToMerge)
            {
                MyRibbonControl.Merge(hasRibbonToMerge.Ribbon);
            }

            if (content is UserControl uc)
            {
                ViewModel.ActiveItem = uc.DataContext;
                // Both flags are cleared first so at most one ends up true; a DataContext of any
                // other type leaves both false.
                ViewModel.ActiveItemIsApplicationViewModel = false;
                ViewModel.ActiveItemIsConfigurationViewModel = false;

                if (uc.DataContext is NotificationSettingsAssignmentViewModel)
                {
                    ViewModel.ActiveItemIsApplicationViewModel = true;
                }

                if (uc.DataContext is NotificationSettingsConfigurationViewModel)
                {
                    ViewModel.ActiveItemIsConfigurationViewModel = true;
                }
            }
        }
    }
}
