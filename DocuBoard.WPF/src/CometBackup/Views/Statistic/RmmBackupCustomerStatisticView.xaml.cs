/*
 * Code-behind for a grid of customer backup statistics, where a check box turns grouping by
 * customer name on and off.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.CometBackup.Views.Statistic
{
    public partial class RmmBackupCustomerStatisticView : UserControl
    {
        public RmmBackupCustomerStatisticView()
        {
            InitializeComponent();
        }
        
        private void OnGroupingChanged(object sender, RoutedEventArgs e)
        {
            if (GridControl == null)
                return;

            // Checked means group by the customer-name column at group index 0. Unchecked or
            // indeterminate gives -1, which removes that grouping. The sender must be a CheckBox,
            // or the cast throws.
            var groupIndex = ((CheckBox)sender).IsChecked.GetValueOrDefault()
                ? 0
                : -1;
            CustomerNameColumn.GroupIndex = groupIndex;
        }
    }
}
