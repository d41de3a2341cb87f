/*
 * Opens a row of the SNMP OID settings grid for editing when the user double-clicks it, handing
 * the selected row to the view model.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP;
using DevExpress.Xpf.Ribbon;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings
{
    public partial class SnmpSettingsView : UserControl
    {
        public SnmpSettingsView()
        {
            InitializeComponent();
        }

        private SnmpSettingsViewModel ViewModel => DataContext as SnmpSettingsViewModel;

        private void EntrysGridControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // CurrentItem is null when no row is current, so a double-click on empty space does
            // nothing.
            var item = EntrysGridControl.CurrentItem as MonSNMPOidSettingDTO;

            if (item != null)
            {
                // Forget discards the returned task, so the handler returns without awaiting the
                // edit.
                ViewModel.OpenChangeEntry(item).Forget();
            }
        }
    }
}
