/*
 * Wraps an employee preview DTO for data binding. The constructor copies the short sign and names
 * into change-notifying properties. The Employee getter writes the current values back into the
 * same DTO instance before returning it, so edits made through bindings reach that object only
 * when Employee is read. IsAssigned is view state kept only here.
 */
using Bradefen.Data.WebServices.Administration.Employees;
using DevExpress.Mvvm;

namespace Bradefen.Controls.EmployeeManagement.SkillsManagement;

public class EmployeeViewModel : BindableBase
{
    private readonly EmployeePreviewDTO _employee;
    private bool _isAssigned;
    private string _shortSign;
    private string _firstName;
    private string _lastName;

    public EmployeePreviewDTO Employee
    {
        get
        {
            // Because the write-back happens on every read, code holding the DTO reference sees
            // stale names until Employee is read again.
            _employee.LastName = LastName;
            _employee.FirstName = FirstName;
            _employee.ShortSign = ShortSign;
            return _employee;
        }
    }

    public bool IsAssigned
    {
        get => _isAssigned;
        set => SetProperty(ref _isAssigned, value, nameof(IsAssigned));
    }

    public string ShortSign
    {
        get => _shortSign;
        set => SetProperty(ref _shortSign, value, nameof(ShortSign));
    }

    public string FirstName
    {
        get => _firstName;
        set => SetProperty(ref _firstName, value, nameof(FirstName));
    }

    public string LastName
    {
        get => _lastName;
        set => SetProperty(ref _lastName, value, nameof(LastName));
    }

    public EmployeeViewModel(EmployeePreviewDTO employee)
    {
        _employee = employee;
        ShortSign = employee.ShortSign;
        FirstName = employee.FirstName;
        LastName = employee.LastName;
    }
}
