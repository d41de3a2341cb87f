/*
 * Hosts the customer device grid, keeps its column layout in step with the view model and exports
 * the table to Excel. When a DataContext arrives, the view restores the grid layout under a fixed
 * key. For an AllCustomerDevicesViewModel it also subscribes to two of its events: SaveLayoutEvent
 * writes the current layout through the layout manager, and OnRefresh restores it, both under the
 * view model's LayoutKey. The export handler asks for a target path, writes the table view there
 * and then offers to open the file.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using DocuBoard.WPF.Layout;
using DocuBoard.WPF.Resources;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Interfaces;
using Caliburn.Micro;
using DocuBoard.WPF.Views.Inventory.Dashboards;

namespace DocuBoard.WPF.Views.Inventory.Dashboards;

public partial class AllCustomerDevicesView : UserControl
{
    private ILayoutManager _layoutManager;

    public AllCustomerDevicesView()
    {
        this.InitializeComponent();
        this.DataContextChanged += this.OnDataContextChanged;
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // The layout manager is resolved from the Caliburn IoC container each time the DataContext
        // changes; the handlers below read this field when they run, not when they are attached.
        this._layoutManager = IoC.Get<ILayoutManager>();

        // This restore runs before the type check, so it also happens when the new DataContext is
        // null or of another type; the key is the same localized string the view model later
        // assigns to LayoutKey.
        this._layoutManager.TryRestoreLayout(LocalizedStrings.AllCustomerDevicesViewModel_CustomerDeviceOverviewLayout, this.CustomerDeviceOverview);

        if (this.DataContext is AllCustomerDevicesViewModel viewModel)
        {
            // Speichern nach Layout Änderungen
            viewModel.SaveLayoutEvent += (o, args) => { this._layoutManager.SaveLayout(viewModel.LayoutKey, this.CustomerDeviceOverview); };

            // Laden nach im WPF kommt dann von viewmodel
            viewModel.OnRefresh += (o, args) => { this._layoutManager.TryRestoreLayout(viewModel.LayoutKey, this.CustomerDeviceOverview); };
        }
    }

    private void ExportToExcel(object sender, 
        ItemClickEventArgs e)
    {
        // Dots and colons in the short date become underscores, so the default name carries no
        // extra dot before the .xlsx extension and no colon.
        SaveFileDialog dialog = new SaveFileDialog
        {
            DefaultExt = ".xlsx",
            FileName =
                "Software-Inventarisierung " +
                DateTime.Now.ToShortDateString().Replace(".", "_").Replace(":", "_"),
            Filter = "Excel Datei (.xlsx)|*.xlsx",
        };
        bool? result = dialog.ShowDialog();

        // Anything but an explicit true, meaning a cancel (false) or null, leaves before the file
        // system is touched.
        if (result != true)
            return;

        // FileMode.Create overwrites a file that already exists at the chosen path.
        using (var stream = new FileStream(dialog.FileName, FileMode.Create))
        {
            this.TableView.ExportToXlsx(stream);
            stream.Close();

            if (!File.Exists(dialog.FileName))
                return;

            // The question to open the file comes after the stream is closed, so the file
            // is complete and not locked when it is opened.
            MessageBoxResult dialogResult = IoC.Get<IMessageManager>().Show(
                LocalizedStrings.Bradefen_DocuBoard_Client_Quaestio_ExcelDatei,
                LocalizedStrings.LicenseContaimenverwaltung_OeffnungNachExport, MessageBoxButton.YesNo,
                MessageBoxImage.None);

            // The path is handed to Process.Start only when the user answers Yes.
            if (dialogResult == MessageBoxResult.Yes)
            {
                Process.Start(dialog.FileName);
            }
        }
    }
}
