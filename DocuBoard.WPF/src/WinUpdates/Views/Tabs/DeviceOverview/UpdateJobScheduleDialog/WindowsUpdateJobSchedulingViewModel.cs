/*
 * Caliburn.Micro screen for a dialog where the user picks a schedule option, an optional date and
 * time, and whether to reboot after execution. Accept closes the dialog through TryCloseAsync with
 * a true result, Close with false.
 */
using DevExpress.Mvvm;
using Caliburn.Micro;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DeviceOverview.UpdateJobScheduleDialog;

public sealed class WindowsUpdateJobSchedulingViewModel : Screen
{
    private ScheduleOptions _selectedOption;
    private DateTime? _scheduledDateTime;
    private bool _rebootAfterExecution;

    public WindowsUpdateJobSchedulingViewModel()
    {
        DisplayName = LocalizedStrings.WindowsUpdateJobSchedulingViewModel_WindowsUpdateJobSchedulingViewModel_Windows_Updates_planen;

        // CanAccept decides whether the accept command is enabled.
        AcceptCommand = new AsyncCommand(Accept, CanAccept);
        CloseCommand = new AsyncCommand(Close);
    }

    /// <summary>
    /// Selected <see cref="ScheduleOptions"/> instance
    /// </summary>
    public ScheduleOptions SelectedOption
    {
        get => _selectedOption;
        set => Set(ref _selectedOption, value);
    }

    public DateTime? ScheduledDateTime
    {
        get => _scheduledDateTime;
        set => Set(ref _scheduledDateTime, value);
    }

    public bool RebootAfterExecution
    {
        get => _rebootAfterExecution;
        set => Set(ref _rebootAfterExecution, value);
    }

    /// <summary>
    /// Command to accept the scheduling and close the dialog
    /// </summary>
    public ICommand AcceptCommand { get; set; }

    public ICommand CloseCommand { get; set; }

    /// <summary>
    /// Returns this same instance without changing any state.
    /// </summary>
    public WindowsUpdateJobSchedulingViewModel Initialize()
    {
        return this;
    }

    private bool CanAccept()
    {
        // With TimeScheduling selected, accepting is allowed only once a date and time is set;
        // every other option allows it at once.
        if (SelectedOption == ScheduleOptions.TimeScheduling)
            return ScheduledDateTime != null;
        return true;
    }

    private async Task Accept()
    {
        await TryCloseAsync(true);
    }

    private async Task Close()
    {
        await TryCloseAsync(false);
    }
}
