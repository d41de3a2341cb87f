/*
 * Code-behind for the customer editor that exposes its own ribbon to a host. When the selected tab
 * in TabsGroup changes, it removes any merged ribbon and merges the ribbon of the view shown in
 * the new tab, if that view offers one.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.Administration.Customer.EditCustomer
{
    /// <summary>
    ///     Interaction logic for CustomerView.xaml
    /// </summary>
    public partial class CustomerView : UserControl, IHaveRibbonToMerge
    {
        public CustomerView()
        {
            InitializeComponent();
            TabsGroup.SelectedTabChildChanged += TabsGroupOnSelectedTabChildChanged;
        }

        public RibbonControl Ribbon => RibbonControl;

        /// <summary>
        /// The view is found by a fixed path: the tab's first child must be a LayoutItem holding a
        /// ContentControl whose content offers a ribbon. If any step fails, the ribbon stays
        /// unmerged.
        /// </summary>
        private void TabsGroupOnSelectedTabChildChanged(object sender, DevExpress.Xpf.Core.ValueChangedEventArgs<System.Windows.FrameworkElement> e)
        {
            Ribbon.UnMerge();

            if (!(TabsGroup.SelectedTabChild is DevExpress.Xpf.LayoutControl.LayoutGroup selectedTab)) return;

            if (!(selectedTab.Children[0] is DevExpress.Xpf.LayoutControl.LayoutItem layoutItem)) return;

            if (!(layoutItem.Content is ContentControl layoutItemContent)) return;

            if (!(layoutItemContent.Content is IHaveRibbonToMerge ribbonView)) return;

            Ribbon.Merge(ribbonView.Ribbon);
        }
    }
}
