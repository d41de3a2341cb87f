/*
 * Code-behind for one device grid. When the DataContext changes it restores the grid's saved
 * layout and, for the device overview view model, connects that view model's SaveLayout and
 * OnRefresh events to the layout manager. It also exports the grid to an Excel file and sends
 * double clicks on the quick-note column to the view model's comment command.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;
using DocuBoard.WPF.Layout;
using Caliburn.Micro;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Application = System.Windows.Application;
using MenuItem = System.Windows.Controls.MenuItem;
using UserControl = System.Windows.Controls.UserControl;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CustomerSiteDeviceOverview.Controls
{
    /// <summary>
    /// Interaction logic for CustomerSiteDeviceOverviewView.xaml
    /// </summary>
    public partial class CustomerSiteDeviceOverviewView : UserControl
    {
        private ILayoutManager _layoutManager;
        public CustomerSiteDeviceOverviewView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _layoutManager = IoC.Get<ILayoutManager>();
            // The restore uses the fixed overview key and runs on every DataContext change, before
            // the type of the new context is checked.
            _layoutManager.TryRestoreLayout(DocuBoardWpfLayout.CustomerSiteDeviceOverviewLayout, FastConfigurationGridControl);

            switch (DataContext)
            {
                case CustomerSiteDeviceOverviewViewModel viewModel:
                {
                    // Both handlers use viewModel.LayoutKey, which the tabs view model sets to the
                    // same overview key, so saving and restoring address one stored layout.
                    viewModel.SaveLayout += (o, args) => _layoutManager.SaveLayout(viewModel.LayoutKey, FastConfigurationGridControl);
                    viewModel.OnRefresh += (o, args) => _layoutManager.TryRestoreLayout(viewModel.LayoutKey, FastConfigurationGridControl);
                    break;
                }
            }
        }

        private void ExportToExcel(object sender, RoutedEventArgs e)
        {
            // The file name is a prefix plus the short date, with '/' and ':' replaced by '_' so
            // the date adds no path separators, e.g. a slash-separated date becomes
            // underscore-separated.
            var saveDlg = new Microsoft.Win32.SaveFileDialog
            {
                DefaultExt = ".xlsx",
                FileName = DocuBoard.WPF.Resources.LocalizedStrings.DeviceOverview_ExportToExcel_Export + DateTime.Now.ToShortDateString().Replace('/', '_').Replace(':', '_'),
                Filter = DocuBoard.WPF.Resources.LocalizedStrings.DeviceOverview_Excel_Export
            };

            // ShowDialog returns a nullable bool; cancelling or closing the dialog writes nothing.
            if (saveDlg.ShowDialog() != true) return;

            #region savefile block for usercontrol

            // FileMode.Create overwrites an existing file with the same name.
            var fileStream = new FileStream(saveDlg.FileName, FileMode.Create);
            try
            {
                TableView.ExportToXlsx(fileStream);
                // Closed before the open-file prompt, so the file is complete and not locked when
                // the user opens it.
                fileStream.Close();

                // The user is asked about opening the file only when it exists on disk.
                if (!File.Exists(saveDlg.FileName)) return;

                var dialogResult = IoC.Get<IMessageManager>().Show(DocuBoard.WPF.Resources.LocalizedStrings.DeviceOverview_Excel_Export_OpenFileTitle, DocuBoard.WPF.Resources.LocalizedStrings.DeviceOverview_Excel_Export_OpenFile, MessageBoxButton.YesNo, MessageBoxImage.None);

                // open the exported file
                if (dialogResult == MessageBoxResult.Yes)
                {
                    Process.Start(saveDlg.FileName);
                }
            }
            finally
            {
                // Releases the file handle even when ExportToXlsx throws before Close is reached.
                fileStream.Dispose();
            }

            #endregion savefile block for usercontrol
        }

        private void HandleQuickNoteCellDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var grid = TableView;
            // Maps the mouse position to the grid element under it, so only double clicks on a row
            // cell go further.
            var hitInfo = grid.CalcHitInfo(e.GetPosition(grid));
            if (!hitInfo.InRowCell)
                return;

            // The column's FieldName must equal this localized resource value; any other column
            // ignores the double click.
            if (hitInfo.Column?.FieldName != DocuBoard.WPF.Resources.LocalizedStrings.DeviceOverviewView_HandleQuickNoteCellDoubleClick_QuickNote)
                return;

            var value = hitInfo.InRowCell;

            // The command runs only when the DataContext is the device overview view model and
            // CanExecute allows it.
            if (DataContext is CustomerSiteDeviceOverviewViewModel vm)
            {
                if (vm.EditCommentCommand.CanExecute(value))
                {
                    vm.EditCommentCommand.Execute(value);
                }
            }
        }
    }
}
