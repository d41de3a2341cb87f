/*
 * Hosts the configuration tabs and keeps one outer ribbon in step with the selected tab. At
 * construction it merges the policy application view's ribbon. On every tab change it unmerges,
 * then merges the ribbon of the newly shown content and hands that content's DataContext to the
 * view model as its active item.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.BitlockerDashboard.BitlockerConfiguration
{
    public partial class BitlockerDashboardConfigurationView : UserControl    
    {
        public BitlockerDashboardConfigurationView()
        {
            InitializeComponent();
            MyRibbonControl.Merge(this.PolicyApplicationView.Ribbon);
        }
        
        private BitlockerDashboardConfigurationViewModel ViewModel => DataContext as BitlockerDashboardConfigurationViewModel;
    
        private void LayoutGroup_OnSelectedTabChildChanged(object sender, DevExpress.Xpf.Core.ValueChangedEventArgs<FrameworkElement> e)
        {
            MyRibbonControl.UnMerge();
            var layout = TabGroup?.SelectedTabChild as DevExpress.Xpf.LayoutControl.LayoutGroup;
            var future = layout?.Children.OfType<UIElement>().FirstOrDefault();
            var content = (future as DevExpress.Xpf.LayoutControl.LayoutItem)?.Content;
            // Returns when the selected tab is not a layout group whose first element is a
            // LayoutItem with content, and the outer ribbon then stays unmerged.
            if(content == null) return;
            if (content is IHaveRibbonToMerge newRibbonToMerge)
            {
                MyRibbonControl.Merge(newRibbonToMerge.Ribbon);
            }
            if (content is UserControl uc)
            {
                // Requires DataContext to be a BitlockerDashboardConfigurationViewModel; otherwise
                // ViewModel is null and this assignment throws.
                ViewModel.ActiveItem = uc.DataContext;
            }
        }
    }
}
