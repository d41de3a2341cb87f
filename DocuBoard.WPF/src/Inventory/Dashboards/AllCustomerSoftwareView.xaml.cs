/*
 * Shows the all-customer software overview grid, ties its saved column layout to
 * AllCustomerSoftwareViewModel and exports the table to an Excel file. On a DataContext change it
 * restores the layout under the software overview key. It then subscribes so that the view model's
 * SaveLayoutEvent stores the grid layout and OnRefresh reloads it, each under the view model's
 * LayoutKey. The export runs from a bar item click: it picks a path, writes XLSX and offers to
 * open the file.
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
using Microsoft.Win32;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.LayoutControl;
using DocuBoard.WPF.Layout;
using DocuBoard.WPF.Properties;
using DocuBoard.WPF.Resources;
using Caliburn.Micro;
using DocuBoard.WPF.Views.Inventory.Dashboards;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Inventory.Dashboards;

public partial class AllCustomerSoftwareView : UserControl
{
    private ILayoutManager _layoutManager;

    public AllCustomerSoftwareView()
    {
        this.InitializeComponent();
        this.DataContextChanged += this.OnDataContextChanged;
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // The manager is taken from the IoC container on every DataContext change, and the
        // handlers read the field at the time they fire.
        this._layoutManager = IoC.Get<ILayoutManager>();

        // This restore runs whatever the new DataContext is, even null, and uses the same key
        // string that the view model assigns to LayoutKey in Initialize.
        this._layoutManager.TryRestoreLayout(LocalizedStrings.AllCustomerSoftwareViewModel_CustomerSoftwareOverviewLayout, this.CustomerSoftwareOverview);

        // Handlers are attached only for this view model type; they capture the view model, so
        // later saves and restores read its current LayoutKey.
        if (this.DataContext is AllCustomerSoftwareViewModel viewModel)
        {
            // Speichern nach Layout Änderungen
            viewModel.SaveLayoutEvent += (o, args) => { this._layoutManager.SaveLayout(viewModel.LayoutKey, this.CustomerSoftwareOverview); };

            // Laden nach im WPF kommt dann von viewmodel
            viewModel.OnRefresh += (o, args) => { this._layoutManager.TryRestoreLayout(viewModel.LayoutKey, this.CustomerSoftwareOverview); };

        }
    }

    private void ExportToExcel(object sender,
        ItemClickEventArgs e)
    {
        // Dots and colons in the short date are turned into underscores, so the default name keeps
        // a single extension dot and no colon.
        SaveFileDialog dialog = new SaveFileDialog
        {
            DefaultExt = ".xlsx",
            FileName =
                "Software-Übersicht " +
                DateTime.Now.ToShortDateString().Replace(".", "_").Replace(":", "_"),
            Filter = "Excel Datei (.xlsx)|*.xlsx",
        };
        bool? result = dialog.ShowDialog();

        // A cancelled dialog returns false or null, and both end the export here.
        if (result != true)
            return;

        // An existing file at the chosen path is overwritten.
        using (var stream = new FileStream(dialog.FileName, FileMode.Create))
        {
            this.TableView.ExportToXlsx(stream);
            stream.Close();

            // If the file is missing after writing, the export ends without asking anything.
            if (!File.Exists(dialog.FileName))
                return;

            // The question is asked after the stream is closed, so the file is complete and not
            // locked when it is opened.
            MessageBoxResult dialogResult = IoC.Get<IMessageManager>().Show(
                LocalizedStrings.Bradefen_DocuBoard_Client_Quaestio_ExcelDatei,
                LocalizedStrings.LicenseContaimenverwaltung_OeffnungNachExport, MessageBoxButton.YesNo,
                MessageBoxImage.None);

            // Only a Yes answer passes the exported path to Process.Start.
            if (dialogResult == MessageBoxResult.Yes)
            {
                Process.Start(dialog.FileName);
            }
        }
    }
}
