/*
 * Loads the view from XAML, exposes its ribbon so a host can merge it, and mirrors the selected
 * tab into three flags on the view model. The tab handler identifies the tab by comparing the
 * selected group's header with localized strings. The headers and those strings must stay
 * identical for a tab switch to register.
 */
using DevExpress.Xpf.Core;
using Zenvirix.DevExpressControls.Interfaces;
using System.Windows;
using System;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration
{
    /// <summary>
    /// Interaction logic for NotificationSettingsConfigurationView.xaml
    /// </summary>
    public partial class NotificationSettingsConfigurationView : IHaveRibbonToMerge
    {
        public NotificationSettingsConfigurationView()
        {
            // ReSharper disable once VirtualMemberCallInConstructor
            this.InitializeComponent();
        }

        /// <summary>
        /// Hands the ribbon declared in XAML to whoever merges ribbons; it is only set once
        /// InitializeComponent has run.
        /// </summary>
        public DevExpress.Xpf.Ribbon.RibbonControl Ribbon => this.MyRibbonControl;

        /// <summary>
        /// Casts the DataContext, so this is null whenever the DataContext is not this view model
        /// type.
        /// </summary>
        private NotificationSettingsConfigurationViewModel ViewModel =>
            DataContext as NotificationSettingsConfigurationViewModel;

        private void LayoutGroup_OnSelectedTabChildChanged(object sender, ValueChangedEventArgs<FrameworkElement> e)
        {
            // Reacts only when the selected child is a layout group, and binds its header to
            // headerName.
            if (this.TabGroup?.SelectedTabChild is DevExpress.Xpf.LayoutControl.LayoutGroup
                {
                    Header: var headerName
                })
            {
                // A header matching none of the three strings leaves all flags as they were.
                if (headerName.Equals(LocalizedStrings.NotificationSettingsConfigurationView_Helpdesk))
                {
                    // All three flags are written in each branch, so after a match exactly one of
                    // them is true.
                    ViewModel.SelectedTabIsHelpdesk = true;
                    ViewModel.SelectedTabIsEmail = false;
                    ViewModel.SelectedTabIsMobile = false;
                }
                else if (headerName.Equals(LocalizedStrings.NotificationSettingsConfigurationView_EMail))
                {
                    ViewModel.SelectedTabIsHelpdesk = false;
                    ViewModel.SelectedTabIsEmail = true;
                    ViewModel.SelectedTabIsMobile = false;
                }
                else if (headerName.Equals(LocalizedStrings.NotificationSettingsConfigurationView_MobilePush))
                {
                    ViewModel.SelectedTabIsHelpdesk = false;
                    ViewModel.SelectedTabIsEmail = false;
                    ViewModel.SelectedTabIsMobile = true;
                }
            }
        }
    }
}
