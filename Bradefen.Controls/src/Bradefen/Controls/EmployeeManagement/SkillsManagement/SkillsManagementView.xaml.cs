/*
 * Code-behind for the skills management control. It adds a context-menu entry to the skill group
 * tree rows. It also turns a double-click on the employee grid into assigning or removing a skill
 * through the view model taken from DataContext.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Controls;
using DevExpress.Xpf.Grid.TreeList;
using DevExpress.Xpf.Bars;

namespace Bradefen.Controls.EmployeeManagement.SkillsManagement;

public partial class SkillsManagementView : UserControl
{
    private SkillsManagementViewModel SkillsManagementViewModel => DataContext as SkillsManagementViewModel;

    public SkillsManagementView()
    {
        InitializeComponent();
        // The link refers to its bar item by name, so the entry depends on an item with that exact
        // name.
        SkillGroupsTreeListControl.View.RowCellMenuCustomizations.Add(new BarButtonItemLink
        {
            BarItemName = "NewSubSkillGroupButton"

        });
    }

    private void EmployeesGridControl_MouseDoubleClick(object sender, MouseButtonEventArgs mouseButtonEventArgs)
    {
        if (SkillsManagementViewModel?.SelectedEmployee == null ||
            SkillsManagementViewModel.SelectedSkillGroup == null)
        {
            return;
        }

        // If both selections are assigned, the skill is removed; if neither is, it is assigned. A
        // mismatch, where only one side is assigned, does nothing.
        if (SkillsManagementViewModel.SelectedEmployee.IsAssigned &&
            SkillsManagementViewModel.SelectedSkillGroup.IsAssigned)
        {
            // Wait blocks the UI thread until the view model call finishes on the thread pool.
            Task.Run(SkillsManagementViewModel.RemoveSkill).Wait();
            return;
        }

        if (!SkillsManagementViewModel.SelectedEmployee.IsAssigned &&
            !SkillsManagementViewModel.SelectedSkillGroup.IsAssigned)
        {
            Task.Run(SkillsManagementViewModel.AssignSkill).Wait();
            return;
        }
    }
}
