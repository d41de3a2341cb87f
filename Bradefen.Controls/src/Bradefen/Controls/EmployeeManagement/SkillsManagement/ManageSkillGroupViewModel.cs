/*
 * Backs a dialog for entering a skill group name, starting from the name passed to the
 * constructor. Cancel always raises CancelDialog. Accept raises AcceptDialog only when the name is
 * non-blank, so a listener can read SkillGroup afterwards.
 */
using System;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;

namespace Bradefen.Controls.EmployeeManagement.SkillsManagement;

public class ManageSkillGroupViewModel : BindableBase
{
    private string _skillGroup;

    public string SkillGroup
    {
        get => _skillGroup;
        set => SetProperty(ref _skillGroup, value, nameof(SkillGroup));
    }

    public ICommand CancelCommand { get; }
    public ICommand AcceptCommand { get; }
    public event EventHandler CancelDialog;
    public event EventHandler AcceptDialog;

    public ManageSkillGroupViewModel(string skillGroup)
    {
        SkillGroup = skillGroup;
        CancelCommand = new DelegateCommand(Cancel);
        // CanExecute disables Accept while the name is null, empty or whitespace.
        AcceptCommand = new DelegateCommand(Accept, () => !string.IsNullOrWhiteSpace(SkillGroup));
    }

    private void Cancel()
    {
        CancelDialog?.Invoke(this, EventArgs.Empty);
    }

    private void Accept()
    {
        // The same check is repeated because Execute can be invoked without CanExecute being
        // consulted.
        if (string.IsNullOrWhiteSpace(SkillGroup))
        {
            DXMessageBox.Show("Skillgruppenname eingeben");
            return;
        }

        AcceptDialog?.Invoke(this, EventArgs.Empty);
    }
}
