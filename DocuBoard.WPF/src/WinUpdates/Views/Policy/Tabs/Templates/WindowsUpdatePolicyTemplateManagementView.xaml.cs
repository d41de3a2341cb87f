/*
 * Code-behind that offers this view's ribbon for merging through IHaveRibbonToMerge and forwards
 * grid row double-clicks to the view model's edit command. Whenever DataContext changes to the
 * matching view model type, it hands that view model SetSearchfield as its ResetSearchString
 * callback, so the view model can re-apply the current search text.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;
using static Zenvirix.DevExpressControls.Helper.ColumnHeaderMenuHelper;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Policy.Tabs.Templates;

/// <summary>
/// Interaction logic for WindowsUpdatePolicyTemplateManagementView.xaml
/// </summary>
public partial class WindowsUpdatePolicyTemplateManagementView :UserControl,IHaveRibbonToMerge
{
    private WindowsUpdatePolicyTemplateManagementViewModel _viewModel;

    public WindowsUpdatePolicyTemplateManagementView()
    {
        InitializeComponent();

        DataContextChanged += (sender, args) =>
        {
            _viewModel = DataContext as WindowsUpdatePolicyTemplateManagementViewModel;
            if (_viewModel == null)
                return;
            _viewModel.ResetSearchString = SetSearchfield;
        };
    }

    private void TableView_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e) => _viewModel.EditBundleAssignmentCommand.Execute(null);

    public void SetSearchfield()
    {
        var searchString = SearchField.EditValue?.ToString();
        // Setting null and then the old text makes two real value changes; assigning the same
        // value once would raise no change, so the search would not run again.
        SearchField.EditValue = null;
        SearchField.EditValue = searchString;
    }

    public RibbonControl Ribbon => MyRibbonControl;
}
