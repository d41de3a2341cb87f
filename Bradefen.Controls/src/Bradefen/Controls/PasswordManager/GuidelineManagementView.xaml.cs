/*
 * Code-behind for a WPF user control that manages guideline assignments and exports grid contents
 * to files. The remove buttons forward clicks to commands on the view model taken from the
 * DataContext. The two cell-menu export handlers temporarily swap one summary column for five
 * detail columns, call the shared Export routine, and then restore the original layout. Export
 * asks the user for a target path through a save dialog and chooses the export format from the
 * chosen file's extension.
 */
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.LayoutControl;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Bradefen.Controls.PasswordManager
{
    /// <summary>
    /// Interaktionslogik für GuidelineManagementView.xaml
    /// </summary>
    public partial class GuidelineManagementView : UserControl
    {
        /// <summary>
        /// Registered under the name "IsRibbonVisible" with a default of false; bindings and styles
        /// in XAML address it by that registered name, and the CLR property below only wraps
        /// GetValue and SetValue.
        /// </summary>
        public static readonly DependencyProperty IsRibbonVisibleDependencyProperty =
            DependencyProperty.Register("IsRibbonVisible", typeof(bool), typeof(GuidelineManagementView),
                new PropertyMetadata(false));

        public bool IsRibbonVisible
        {
            get { return (bool)GetValue(IsRibbonVisibleDependencyProperty); }
            set { SetValue(IsRibbonVisibleDependencyProperty, value); }
        }

        /// <summary>
        /// Registered as "ShowLicenseWarning" with a default of false; only the wrapper below reads
        /// or writes it in this code.
        /// </summary>
        public static readonly DependencyProperty ShowLicenseWarningDependencyProperty =
            DependencyProperty.Register("ShowLicenseWarning", typeof(bool), typeof(GuidelineManagementView),
            new PropertyMetadata(false));

        public bool ShowLicenseWarning
        {
            get { return (bool)GetValue(ShowLicenseWarningDependencyProperty); }
            set { SetValue(ShowLicenseWarningDependencyProperty, value); }
        }

        /// <summary>
        /// Evaluated again on every access, so it follows DataContext changes; it is null when
        /// DataContext is not a GuidelineManagementViewModel, and then the click handlers throw
        /// NullReferenceException.
        /// </summary>
        private GuidelineManagementViewModel _guidelineManagementViewModel => DataContext as GuidelineManagementViewModel;

        public GuidelineManagementView()
        {

            try
            {
                InitializeComponent();
            }

            catch (Exception ex)
            {
            }

            
        }

    

        /// <summary>
        /// Entfernt den markierten Mitarbeiter von der Anweisung.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="routedEventArgs"></param>
        private void RemoveEmployeeButton_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            // Executes with a null parameter, so the command must work out the marked employee
            // from the view model's own state.
            _guidelineManagementViewModel.RemoveEmployeeCommand.Execute(null);
        }

        private void RemoveCustomerButton_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            _guidelineManagementViewModel.RemoveCustomerCommand.Execute(null);
        }

        /// <summary>
        /// The menu item's DataContext must be the GridCellMenuInfo of the grid cell menu; a
        /// different DataContext makes the cast throw InvalidCastException.
        /// </summary>
        private void ExportEmployeeRightsBarButtonItem_ItemClick(object sender, ItemClickEventArgs itemClickEventArgs)
        {
            var barItem = (BarButtonItem)sender;
            var cellMenuInfo = (GridCellMenuInfo)barItem.DataContext;

            try
            {
                // Batching the column changes between BeginDataUpdate and EndDataUpdate lets the
                // grid refresh once instead of once per column; the view must contain every named
                // column, or setting Visible throws.
                cellMenuInfo.DataControl.BeginDataUpdate();
                ((GridColumn)cellMenuInfo.View.FindName("EmployeeRightsGridColumn")).Visible = false;
                ((GridColumn)cellMenuInfo.View.FindName("AccessDataVisibleGridColumn")).Visible = true;
                ((GridColumn)cellMenuInfo.View.FindName("AccessDataEditableGridColumn")).Visible = true;
                ((GridColumn)cellMenuInfo.View.FindName("SealingAllowedGridColumn")).Visible = true;
                ((GridColumn)cellMenuInfo.View.FindName("SealBreakGridColumn")).Visible = true;
                ((GridColumn)cellMenuInfo.View.FindName("VPNAccessesEditableGridColumn")).Visible = true;

                // The exported file contains the five detail columns in place of the
                // EmployeeRights column, because the export uses the columns that are visible at
                // this point.
                Export(cellMenuInfo.View);
            }
            finally
            {
                ((GridColumn)cellMenuInfo.View.FindName("EmployeeRightsGridColumn")).Visible = true;
                ((GridColumn)cellMenuInfo.View.FindName("AccessDataVisibleGridColumn")).Visible = false;
                ((GridColumn)cellMenuInfo.View.FindName("AccessDataEditableGridColumn")).Visible = false;
                ((GridColumn)cellMenuInfo.View.FindName("SealingAllowedGridColumn")).Visible = false;
                ((GridColumn)cellMenuInfo.View.FindName("SealBreakGridColumn")).Visible = false;
                ((GridColumn)cellMenuInfo.View.FindName("VPNAccessesEditableGridColumn")).Visible = false;
                // The finally block restores the layout and ends the update batch even when the
                // export throws or the dialog is cancelled.
                cellMenuInfo.DataControl.EndDataUpdate();
            }
        }

        /// <summary>
        /// Same column swap as the employee-rights export, but the hidden summary column is
        /// AuthorizedEmployeesGridColumn.
        /// </summary>
        private void ExportAuthorizedEmployeesBarButtonItem_ItemClick(object sender, ItemClickEventArgs itemClickEventArgs)
        {
            var barItem = (BarButtonItem)sender;
            var cellMenuInfo = (GridCellMenuInfo)barItem.DataContext;

            try
            {
                cellMenuInfo.DataControl.BeginDataUpdate();
                ((GridColumn)cellMenuInfo.View.FindName("AuthorizedEmployeesGridColumn")).Visible = false;
                ((GridColumn)cellMenuInfo.View.FindName("AccessDataVisibleGridColumn")).Visible = true;
                ((GridColumn)cellMenuInfo.View.FindName("AccessDataEditableGridColumn")).Visible = true;
                ((GridColumn)cellMenuInfo.View.FindName("SealingAllowedGridColumn")).Visible = true;
                ((GridColumn)cellMenuInfo.View.FindName("SealBreakGridColumn")).Visible = true;
                ((GridColumn)cellMenuInfo.View.FindName("VPNAccessesEditableGridColumn")).Visible = true;

                Export(cellMenuInfo.View);
            }
            finally
            {

                ((GridColumn)cellMenuInfo.View.FindName("AuthorizedEmployeesGridColumn")).Visible = true;
                ((GridColumn)cellMenuInfo.View.FindName("AccessDataVisibleGridColumn")).Visible = false;
                ((GridColumn)cellMenuInfo.View.FindName("AccessDataEditableGridColumn")).Visible = false;
                ((GridColumn)cellMenuInfo.View.FindName("SealingAllowedGridColumn")).Visible = false;
                ((GridColumn)cellMenuInfo.View.FindName("SealBreakGridColumn")).Visible = false;
                ((GridColumn)cellMenuInfo.View.FindName("VPNAccessesEditableGridColumn")).Visible = false;
                cellMenuInfo.DataControl.EndDataUpdate();
            }

        }

        /// <summary>
        /// The dialog applies the xlsx default extension only when the user types a name with no
        /// extension.
        /// </summary>
        private void Export(DataViewBase dataViewBase)
        {
            var saveFileDialogService = new SaveFileDialogService
            {
                AddExtension = true,
                CheckFileExists = false,
                CheckPathExists = true,
                DefaultExt = "xlsx",
                Filter =
                    "Excel files (*.xlsx)|*.xlsx|Excel 97-2003 files (*.xls)|*.xls|PDF (*.pdf)|*.pdf|Text (*.txt)|*.txt|All files (*.*)|*.*",
                ValidateNames = true,
            };

            // ShowDialog returns a nullable bool, so cancelling or closing the dialog leaves
            // without exporting.
            if (saveFileDialogService.ShowDialog() != true)
            {
                return;
            }

            var file = saveFileDialogService.GetFullFileName();
            // Lower-casing lets "Report.PDF" yield ".pdf" and match the pdf case; the null
            // fallback keeps the switch from receiving null.
            var extension = Path.GetExtension(file)?.ToLower() ?? "";

            // An extension not covered below, for example ".csv" typed under "All files", matches
            // no case, so nothing is written and no message is shown.
            switch(extension)
            {
                case ".pdf":
                    dataViewBase.ExportToPdf(file);
                    break;

                case ".xlsx":
                    dataViewBase.ExportToXlsx(file);
                    break;

                case ".xls":
                    dataViewBase.ExportToXls(file);
                    break;

                case ".txt":
                    dataViewBase.ExportToText(file);
                    break;
            }        
        }
    }
}
