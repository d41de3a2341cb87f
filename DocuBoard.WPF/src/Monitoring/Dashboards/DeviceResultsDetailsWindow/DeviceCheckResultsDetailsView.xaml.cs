/*
 * Code-behind for the device check results window, which exports a grid to an Excel file from a
 * context-menu item. The handler finds the grid's table view through the menu's placement target
 * and takes the device name from the view model. It then asks for a target path, writes the xlsx
 * there and offers to open it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using Microsoft.Win32;
using DevExpress.Xpf.Grid;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow;

/// <summary>
///     Interaktionslogik für DeviceCheckResultsDetailsView.xaml
/// </summary>
public partial class DeviceCheckResultsDetailsView
{
    public DeviceCheckResultsDetailsView()
    {
        InitializeComponent();
    }

    private void ExportToExcel(object sender, RoutedEventArgs e)
    {
        // Each step uses a null-conditional cast, so a menu that is not placed on a GridControl
        // with a TableView yields null here.
        TableView tableView = (((sender as MenuItem)?.Parent as ContextMenu)?.PlacementTarget as GridControl)?.View as TableView;
        DeviceCheckResultsDetailsViewModel vm = DataContext as DeviceCheckResultsDetailsViewModel;

        if (vm is null)
        {
            return;
        }

        SaveFileDialog saveFileDialog = new()
        {
            DefaultExt = ".xlsx",
            FileName = "Export" + vm.DeviceName + "_" + DateTime.Now.ToShortDateString().Replace(".", "_").Replace(":", "_"),
            Filter = "Excel Sheet (.xlsx)|*.xlsx"
        };
        bool? dialogResult = saveFileDialog.ShowDialog();

        if (dialogResult != true)
        {
            return;
        }

        using FileStream fileStream = new(saveFileDialog.FileName, FileMode.Create);
        {
            tableView.ExportToXlsx(fileStream);
            fileStream.Close();

            // Opening is offered only if the file exists once the stream has been closed.
            if (!File.Exists(saveFileDialog.FileName)) return;
            MessageBoxResult result = Caliburn.Micro.IoC.Get<IMessageManager>().Show("Die Daten wurden erfolgreich exportiert. Möchten Sie die Datei nun öffnen?", "Achtung", MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                // Asks the system to open the exported file with whatever handles .xlsx there.
                Process.Start(saveFileDialog.FileName);
            }
        }
    }
}
