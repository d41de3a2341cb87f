/*
 * Screen for a temporary antivirus deactivation window. It holds a start and end time, defaulting
 * to five minutes and two hours from now, plus a reason. Save closes the screen with a true result
 * and Cancel with false, and Save is enabled only once the reason contains non-whitespace text.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using System;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.AntiVirManagment.PolicyDeactivation;

public class SetPolicyDeactivationViewModel : Screen
{
    private DateTime _startTime;
    private DateTime _endTime;
    private string _reason;

    public SetPolicyDeactivationViewModel()
    {
        DisplayName = LocalizedStrings.SetPolicyDeactivationViewModel_TemporarilyDeactivateAntivirus;
        StartTime = DateTime.Now.AddMinutes(5);
        EndTime = DateTime.Now.AddHours(2);
        InitCommands();
    }

    private void InitCommands()
    {
        SaveCommand = new AsyncCommand(async () => { await TryCloseAsync(true); },
            CanSave);
        CancelCommand = new AsyncCommand(async () => { await TryCloseAsync(false); });
    }

    /// <summary>
    /// A null, empty or whitespace-only reason keeps Save disabled.
    /// </summary>
    private bool CanSave()
    {
        return !string.IsNullOrWhiteSpace(Reason);
    }

    public ICommand SaveCommand { get; set; }
    public ICommand CancelCommand { get; set; }

    public DateTime StartTime
    {
        get => _startTime;
        set => Set(ref _startTime, value);
    }

    public DateTime EndTime
    {
        get => _endTime;
        set => Set(ref _endTime, value);
    }

    public string Reason
    {
        get => _reason;
        set => Set(ref _reason, value);
    }
}
