/*
 * Lets the user pick a PDF export folder for the group picked in the settings tree.
 * SettingsViewModel pushes the selection into SelectedGroup, which becomes null when a report is
 * picked. SelectPathCommand opens a folder dialog and writes the chosen path into that group.
 */
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using DevExpress.Mvvm;
using System.Windows.Forms;
using System.Windows.Input;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Controls.PrintSettingTabControls
{
    public class PdfExportViewModel : BindableBase
    {
        #region Members and Initialization

        private GroupViewModel _selectedGroup;

        public PdfExportViewModel()
        {
            // CanSelectPath is the command's can-execute check, so the dialog is offered only
            // while a group with PDF export switched on is selected.
            this.SelectPathCommand = new DelegateCommand(this.SelectPath, this.CanSelectPath);
        }

        #endregion

        #region Properties

        public GroupViewModel SelectedGroup
        {
            get { return this._selectedGroup; }
            set { this.SetProperty(ref this._selectedGroup, value, () => this.SelectedGroup); }
        }

        #endregion
        #region Commands
        public ICommand SelectPathCommand { get; }

        #endregion
        #region Methods

        private void SelectPath()
        {
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            // Show the FolderBrowserDialog.
            DialogResult result = folderBrowser.ShowDialog();

            // Cancelling the dialog leaves the group's existing path unchanged.
            if (result == DialogResult.OK)
            {
                this.SelectedGroup.PdfExportPath = folderBrowser.SelectedPath;
            }
        }

        private bool CanSelectPath()
        {
            if (this.SelectedGroup == null)
            {
                return false;
            }

            return this.SelectedGroup.IsPdfExportActive;
        }
        #endregion
    }
}
