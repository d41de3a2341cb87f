/*
 * Code-behind for a grid of VPN access rows that handles two editor events: a row's path button
 * opens a file picker for executables and writes the chosen path into that row, and the image
 * editor's picture is turned into PNG bytes so the edited value is a byte array.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using Bradefen.Controls.Extensions;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Editors;

namespace Bradefen.Controls.PasswordManager.Dialogs {
    /// <summary>
    /// Interaction logic for VPNAccessManagementView.xaml
    /// </summary>
    public partial class VPNAccessManagementView : System.Windows.Controls.UserControl {
        public VPNAccessManagementView() {
            InitializeComponent();
        }

        private void SelectApplicationPathButtonEditSettings_OnDefaultButtonClick(object sender, RoutedEventArgs routedEventArgs) {
            if (!(sender is DependencyObject)) {
                return;
            }
            // Maps the clicked button back to the grid row that contains it; an invalid handle
            // ends the handler without opening the dialog.
            int rowHandle = VPNAccessesTableView.GetRowHandleByTreeElement((DependencyObject)sender);
            if (!VPNAccessesTableView.Grid.IsValidRowHandle(rowHandle)) {
                return;
            }

            OpenFileDialogService openFileDialogService = new() {
                CheckFileExists = true,
                Filter = "Anwendung (*.exe)|*.exe|All files (*.*)|*.*"
            };
            if (!openFileDialogService.ShowDialog()) {
                return;
            }
            VPNAccessesTableView.Grid.SetCellValue(rowHandle, PathGridColumn.FieldName, openFileDialogService.GetFullFileName());
            VPNAccessesTableView.CancelRowEdit();
        }

        private void VPNApplicationImageEditSettings_OnConvertEditValue(DependencyObject sender, ConvertEditValueEventArgs convertEditValueEventArgs) {
            if (convertEditValueEventArgs.ImageSource is not BitmapSource bitmapSource) {
                // With no bitmap, the value becomes an empty array rather than null.
                convertEditValueEventArgs.EditValue = new byte[] { };
            } else {
                convertEditValueEventArgs.EditValue = bitmapSource.ToPngByteArray();
            }
            convertEditValueEventArgs.Handled = true;
        }
    }
}
