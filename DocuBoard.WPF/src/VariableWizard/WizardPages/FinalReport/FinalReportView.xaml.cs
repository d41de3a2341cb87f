/*
 * Code-behind for the final report page. It hands its ribbon to the host for merging through
 * IHaveRibbonToMerge. When the export ribbon item is clicked, it exports the contents of the
 * report's tree list view.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Caliburn.Micro;
using DevExpress.Xpf.Bars;
using DocuBoard.WPF.Resources;
using Zenvirix.DevExpressControls.Interfaces;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.FinalReport;

/// <summary>
/// Interaction logic for FinalReportView.xaml
/// </summary>
public partial class FinalReportView : UserControl, IHaveRibbonToMerge
{
    /// <summary>
    /// Initializes a new instance of the <see cref="FinalReportView"/> class.
    /// </summary>
    public FinalReportView()
    {
        this.InitializeComponent();
    }

    /// <inheritdoc />
    public DevExpress.Xpf.Ribbon.RibbonControl Ribbon => this.RibbonControlFinalReport;

    private void ExportFinalReport_OnItemClick(object sender, ItemClickEventArgs e)
    {
        // A new export helper is built on each click and pointed at the tree list view. Export
        // returns a message string, and only a non-blank message counts as an error; it is shown
        // through the message manager resolved from the IoC container, with an OK button and a
        // stop icon.
        var saveFilePage = new Zenvirix.DevExpressControls.Controls.GridControl.TableViewExportButton();
        saveFilePage.TableView = (DevExpress.Xpf.Grid.GridDataViewBase)this.FinalReportTreeListView;
        saveFilePage.ShowOpenFileDialog = true;
        var message = saveFilePage.Export();
        if (!string.IsNullOrWhiteSpace(message))
        {
            IoC.Get<IMessageManager>().ShowError(
                message,
                LocalizedStrings.Error,
                MessageBoxButton.OK,
                MessageBoxImage.Stop);
        }
    }
}
