/*
 * Code-behind for a WPF view that accepts dragged employee previews. The drag-over handler refuses
 * the drop when the payload isn't an EmployeePreviewDTO or the view model's add command can't run.
 * The drop handler then runs that command.
 */
using System.Windows;
using System.Windows.Controls;
using Bradefen.Data.WebServices.Administration.Employees;

namespace DocuBoard.WPF.Views.Administration.Personal.Department;

public partial class PersonalDepartmentAllocationView
{
    #region Constructors

    public PersonalDepartmentAllocationView()
    {
        InitializeComponent();
    }

    #endregion

    #region Properties

    /// <summary>
    /// A null DataContext yields null, and any other type throws on the cast.
    /// </summary>
    public PersonalDepartmentAllocationViewModel ViewModel => (PersonalDepartmentAllocationViewModel)DataContext;

    #endregion

    #region Methods

    private void UIElement_OnDragOver(object sender, DragEventArgs e)
    {
        if (!e.Data.GetDataPresent(typeof(EmployeePreviewDTO)) || !ViewModel.AddEmployeeCommand.CanExecute(null))
        {
            // When the checks pass, the effects set by WPF are left unchanged.
            e.Effects = DragDropEffects.None;
        }
    }

    private void Employee_OnDrop(object sender, DragEventArgs e)
    {
        if (!e.Data.GetDataPresent(typeof(EmployeePreviewDTO))
            || ViewModel == null)
        {
            return;
        }
        if (e.Data.GetData(typeof(EmployeePreviewDTO)) is not EmployeePreviewDTO _)
        {
            return;
        }
        // The command runs with a null parameter, so the dropped DTO itself is not handed over.
        ViewModel.AddEmployeeCommand.Execute(null);
    }

    #endregion
}
