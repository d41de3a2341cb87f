using System;
using System.Windows;
using System.Windows.Controls;
using Bradefen.Controls.PasswordManager.ViewModels;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Ribbon;

namespace Bradefen.Controls.PasswordManager.Dialogs {
    /// <summary>
    /// Logik für DevicesView.xaml
    /// </summary>
    public partial class DevicesView : UserControl {

        /// <summary>
        /// _devicesViewModel
        /// </summary>
        private DevicesViewModel _devicesViewModel => DataContext as DevicesViewModel;

        public DevicesView() {
            InitializeComponent();
        }

        private void DevicesGridControl_CustomColumnSort(object sender, CustomColumnSortEventArgs customColumnSortEventArgs) {
            if (!Equals(customColumnSortEventArgs.Column, DeviceClassGroupGridColumn)) {
                return;
            }
            // Orders device class groups by a fixed rank instead of alphabetically, e.g. Server
            // (1) before Workstation (2).
            customColumnSortEventArgs.Result = GetSortIndex((string) customColumnSortEventArgs.Value1).CompareTo(GetSortIndex((string) customColumnSortEventArgs.Value2));
            customColumnSortEventArgs.Handled = true;
        }

        private void DevicesTableView_RowDoubleClick(object sender, RowDoubleClickEventArgs rowDoubleClickEventArgs) {
            // The host is the name of the focused device, whichever column is focused; a row
            // without a device or a name (e.g. a group row) picks nothing.
            var host = (DevicesGridControl.GetFocusedRow() as DeviceViewModel)?.ShortName;
            if (string.IsNullOrEmpty(host)) return;
            _devicesViewModel.Host = host;
            _devicesViewModel.Accept();
        }

        private void NetworkAdaptersTableView_RowDoubleClick(object sender, RowDoubleClickEventArgs rowDoubleClickEventArgs) {
            // Uses the clicked cell, so double-clicking the IPv6 column picks the IPv6 address; an
            // empty cell picks nothing.
            var host = NetworkAdaptersGridControl.CurrentCellValue?.ToString();
            if (string.IsNullOrEmpty(host)) return;
            _devicesViewModel.Host = host;
            _devicesViewModel.Accept();
        }
        
        /// <summary>
        /// Unknown classes and null rank 0, so they group ahead of Server.
        /// </summary>
        private static int GetSortIndex(string deviceClass) {
            return deviceClass switch {
                "Server" => 1,
                "Workstation" => 2,
                "Mac" => 3,
                "Linux" => 4,
                _ => 0,
            };
        }
    }
}
