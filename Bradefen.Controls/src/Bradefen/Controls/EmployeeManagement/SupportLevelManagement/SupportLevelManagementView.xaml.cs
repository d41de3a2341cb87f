/*
 * Code-behind that links two DevExpress grids. When the support-level selection changes, the
 * employee grid is refreshed. An unbound column on the employee grid shows, and lets the user set,
 * whether each employee belongs to the selected support level. Both handlers read the view model
 * from DataContext, so the column stays blank until a matching view model and a selected level
 * exist.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.EmployeeManagement.SupportLevelManagement;

/// <summary>
/// Interaction logic for SupportLevelManagementView.xaml
/// </summary>
public partial class SupportLevelManagementView : UserControl
{
    private SupportLevelManagementViewModel? SupportLevelManagementViewModel
    {
        get => DataContext as SupportLevelManagementViewModel;
    }

    public SupportLevelManagementView()
    {
        InitializeComponent();
    }

    private void SupportLevelsGridControl_SelectedItemChanged(object sender, DevExpress.Xpf.Grid.SelectedItemChangedEventArgs selectedItemChangedEventArgs)
    {
        // Forces the unbound column to be recomputed, so the checkmarks follow the newly selected
        // level.
        EmployeesGridControl.RefreshData();
    }

    private void EmployeesGridControl_CustomUnboundColumnData(
        object sender, DevExpress.Xpf.Grid.GridColumnDataEventArgs gridColumnDataEventArgs)
    {
        if (gridColumnDataEventArgs.Column != IsSelectedSupportLevelUnboundGridColumn)
        {
            return;
        }

        if (SupportLevelManagementViewModel == null)
        {
            return;
        }

        if (gridColumnDataEventArgs.IsGetData && SupportLevelManagementViewModel != null)
        {
            if (SupportLevelManagementViewModel.SelectedSupportLevel == null)
            {
                return;
            }

            // A row is checked when the employee's SupportLevel key equals the selected level's
            // I3D. ListSourceRowIndex indexes Employees directly, so the grid's source rows must
            // line up with that list.
            gridColumnDataEventArgs.Value = SupportLevelManagementViewModel.SelectedSupportLevel.I3D
                == SupportLevelManagementViewModel.Employees[gridColumnDataEventArgs.ListSourceRowIndex].SupportLevel?.I3D;
        }

        if (gridColumnDataEventArgs.IsSetData && SupportLevelManagementViewModel != null)
        {
            if (SupportLevelManagementViewModel.SelectedSupportLevel == null)
            {
                return;
            }

            // Assigns the selected level's DTO no matter which value was entered in the cell.
            SupportLevelManagementViewModel.Employees[gridColumnDataEventArgs.ListSourceRowIndex]
                .SupportLevel = SupportLevelManagementViewModel.SelectedSupportLevel.SupportLevelDTO;

            // Refreshes the grid so every row's unbound value is recomputed after the change.
            EmployeesGridControl.RefreshData();
        }
    }
}
