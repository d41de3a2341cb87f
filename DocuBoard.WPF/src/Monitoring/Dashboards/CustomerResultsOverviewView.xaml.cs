/*
 * Code-behind for a grid view of customer results. When its DataContext becomes a
 * CustomerResultsOverviewViewModel, it stores that model, saves the grid layout under the model's
 * LayoutKey whenever the model raises SaveLayoutEvent, and restores that layout whenever the
 * grid's ItemsSource changes. Double-clicks are routed by the current column to the model's detail
 * methods, and the export handler writes the table to an .xlsx file chosen in a save dialog and
 * offers to open it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Caliburn.Micro;
using beltetra;
using DevExpress.Xpf.Grid;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Interfaces;
using DocuBoard.WPF.Layout;
using IoC = Caliburn.Micro.IoC;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards
{
    public partial class CustomerResultsOverviewView
    {
        /// <summary>
        /// Null until a DataContext of the matching type arrives; the double-click handler relies
        /// on it being set by then.
        /// </summary>
        private CustomerResultsOverviewViewModel _viewModel;
        private ILayoutManager _layoutManager;

        public CustomerResultsOverviewView()
        {
            // Subscribed before InitializeComponent, so a DataContext assigned while the XAML
            // loads also reaches the handler.
            DataContextChanged += OnDataContextChanged;
            this.InitializeComponent();

            _layoutManager = IoC.Get<ILayoutManager>();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var context = this.DataContext;
            if (!(context is CustomerResultsOverviewViewModel vm))
            {
                return;
            }

            _viewModel = vm;
            // Both handlers capture vm, so each one uses the LayoutKey of the model it was
            // attached for.
            _viewModel.SaveLayoutEvent += (s, args) =>
            {
                _layoutManager.SaveLayout(vm.LayoutKey, this.GridControl);
            };

            // Restoring here, rather than in the constructor, applies the saved layout once the
            // grid has data bound.
            this.GridControl.ItemsSourceChanged += (s, args) =>
            {
                _layoutManager.TryRestoreLayout(vm.LayoutKey, this.GridControl);
            };
        }

        private async void OnDeviceDoubleClicked(object sender, MouseButtonEventArgs e)
        {
            var item = this.GridControl.SelectedItem;
            // CurrentColumn may be null if no cell is focused, in which case the double-click is
            // ignored.
            var column = this.GridControl.CurrentColumn as ColumnBase;
            // The item comes first and the column second; ShowCheckDetails receives both, while
            // ShowDetailsWindow receives only the item.
            var eventArgs = new[] {item, column};

            // Double-clicks on these three named columns, or with no current column, do nothing.
            if (column == null || column.Name == iid.aI() || column.Name == iid.ab() || column.Name == iid.aD())
            {
                return;
            }

            if (column.Name == iid.ae())
            {
                await _viewModel.ShowDetailsWindow(eventArgs[0]);

                return;
            }

            await _viewModel.ShowCheckDetails(eventArgs);
        }

        /// <summary>
        /// The suggested file name is a fixed prefix plus today's short date with two substrings
        /// replaced.
        /// </summary>
        private void ExportToExcel(object sender, RoutedEventArgs e)
        {
            // Configure save file dialog box
            var dialog = new SaveFileDialog()
                         {
                             DefaultExt = iid.GS(),
                             FileName = iid.Gs() + DateTime.Now.ToShortDateString().Replace(iid.fh(), iid.Ba())
                                                          .Replace(iid.fI(), iid.GT()),
                             Filter = iid.Gt()
                         };

            // Show save file dialog box
            var result = dialog.ShowDialog();

            // Process save file dialog box results
            if (result != true)
            {
                return;
            }

            // Save document
            using (var fs = new FileStream(dialog.FileName, FileMode.Create))
            {
                TableView.ExportToXlsx(fs);
                fs.Close();

                // The open prompt is only offered when the exported file is found on disk.
                if (!File.Exists(dialog.FileName))
                {
                    return;
                }

                var messageService = IoC.Get<IMessageManager>();

                var fileOpenResult = messageService.Show(iid.GU(), iid.Gu(), MessageBoxButton.YesNo, MessageBoxImage.None);

                if (fileOpenResult == MessageBoxResult.Yes)
                {
                    // The stream was closed after the export, so the file handed to the shell is
                    // flushed and released.
                    Process.Start(dialog.FileName);
                }
            }
        }
    }
}
