/*
 * Code-behind for a grid dashboard view that connects to its view model when the data context
 * changes. It also saves and restores the grid layout, exports the table to a file and forwards
 * row double-clicks. Once a ListViewViewModel arrives, its save-layout event stores the
 * GridControl layout under the view model's LayoutKey, and each refresh tries to restore that
 * layout. Export picks the format from the chosen file's extension and then offers to open the
 * written file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using DevExpress.Xpf.Grid;
using DocuBoard.WPF.Layout;
using Microsoft.Win32;
using Zenvirix.MVVM.Util;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.ListViewDashboard
{
    public partial class ListViewView : UserControl
    {
        /// <summary>
        /// Stays null until a ListViewViewModel is assigned as data context; the double-click
        /// handler reads it.
        /// </summary>
        private ListViewViewModel _viewModel;
        private readonly ILayoutManager _layoutManager;

        public ListViewView()
        {
            DataContextChanged += OnDataContextChanged;
            InitializeComponent();
            // Resolved from the Caliburn.Micro IoC container after the XAML has created
            // GridControl.
            _layoutManager = IoC.Get<ILayoutManager>();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(DataContext is ListViewViewModel vm))
                return;
            
            _viewModel = vm;
            // Both lambdas capture vm, so they keep using that view model's LayoutKey even after
            // _viewModel is replaced by a later data context.
            _viewModel.SaveLayoutEvent += (a, b) => _layoutManager.SaveLayout(vm.LayoutKey, GridControl);
            vm.OnRefreshed += (a, b) => _layoutManager.TryRestoreLayout(vm.LayoutKey, GridControl);
        }

        /// <summary>
        /// The content is written as PDF or HTML for those extensions, otherwise as XLSX.
        /// </summary>
        private void ExportToExcel(object sender, RoutedEventArgs e)
        {
            var saveFileDialog = new SaveFileDialog
            {
                DefaultExt = "HTML PDF und XLSX Dateien (*.pdf;*.html;*.xlsx)|*.pdf;*.html;*.xlsx",
                FileName = "Expert_" + DateTime.Now.ToShortDateString().Replace(".", "_").Replace("/", "_"),
                Filter = "PDF-Dateien (*.pdf)|*.pdf|HTML-Dateien (*.html)|*.html|Excel-Dateien (*.xlsx)|*.xlsx",
            };
            var result = saveFileDialog.ShowDialog();
            if (result != true)
                return;

            using (var file = new FileStream(saveFileDialog.FileName, FileMode.Create))
            {
                // The comparison is lower-cased, so "REPORT.PDF" still goes to PDF; any other
                // extension, including none, produces XLSX.
                var extension = Path.GetExtension(saveFileDialog.FileName).ToLowerInvariant();
                if (extension == ".pdf")
                    TableView.ExportToPdf(file);
                else if (extension == ".html")
                    TableView.ExportToHtml(file);
                else
                    TableView.ExportToXlsx(file);
                // Closes the stream so the export is written out before the existence check and
                // before the file is handed to Process.Start.
                file.Close();

                if (File.Exists(saveFileDialog.FileName) == false)
                    return;

                var confirmationResult = IoC.Get<IMessageManager>()
                    .Show("Datei gespeichert.", "Möchten Sie die xlsx Datei öffnen?",
                        MessageBoxButton.YesNo);
                if (confirmationResult == MessageBoxResult.Yes)
                    Process.Start(saveFileDialog.FileName);
            }
        }

        private void TableView_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            // Passes GridControl.SelectedItem rather than a row taken from the event arguments.
            _viewModel.ShowCheckDetailsCommand.Execute(GridControl.SelectedItem);
        }
    }
}
