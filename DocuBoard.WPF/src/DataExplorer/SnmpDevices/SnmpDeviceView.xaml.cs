/*
 * Code-behind for the device view. When the layout group's selected tab changes, it tells the view
 * model whether the configuration tab is now shown, and that flag decides whether the device's web
 * page is loaded.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.LayoutControl;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP.Webview;

namespace DocuBoard.WPF.Views.DataExplorer.SnmpDevices
{
    public partial class SnmpDeviceView : UserControl
    {
        public SnmpDeviceView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null whenever DataContext is not an SnmpDeviceViewModel, so the handler below does
        /// nothing until one is bound.
        /// </summary>
        public SnmpDeviceViewModel ViewModel => DataContext as SnmpDeviceViewModel;

        private void LayoutGroup_OnSelectedTabChildChanged(object sender, ValueChangedEventArgs<FrameworkElement> e)
        {
            // Tab changes are ignored if nothing is selected, if the new child is not a
            // LayoutGroup, or if no view model is bound.
            if (e.NewValue == null)
            {
                return;
            }

            var newValue = e.NewValue as LayoutGroup;

            if (newValue == null)
            {
                return;
            }

            if (ViewModel == null)
            {
                return;
            }

            // Only the ConfigurationTab group sets the flag to true; selecting any other group
            // resets it to false.
            if (newValue == ConfigurationTab)
            {
                ViewModel.ConfigurationTabIsOpen = true;
                return;
            }

            ViewModel.ConfigurationTabIsOpen = false;
        }
    }
}
