/*
 * Backs a confirmation dialog whose Confirm command stays disabled until a checkbox is ticked.
 * ShowDialog opens the dialog through the window manager and returns its result. Confirm and
 * Cancel both go through Close, which first raises RequestClose with the result and then closes
 * the screen with the same result.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Implementations.Manager;

namespace DocuBoard.WPF.Views.TwoFactor.Views.Dialogs;

public sealed class TwinverifyParticipateDialogViewModel : Screen
{
    private readonly IWindowManager _windowManager;

    private bool _isCheckboxChecked;

    public ICommand ConfirmCommand { get; }

    public ICommand CancelCommand { get; }

    public bool IsCheckboxChecked
    {
        get => _isCheckboxChecked;
        // Set returns true only when the value actually changes, so the command is re-queried only
        // on a real toggle.
        set
        {
            if (Set(ref _isCheckboxChecked, value))
            {
                ((AsyncCommand)ConfirmCommand).RaiseCanExecuteChanged();
            }
        }
    }

    public TwinverifyParticipateDialogViewModel(IWindowManager windowManager)
    {
        _windowManager = windowManager;
        base.DisplayName = LocalizedStrings.ConfigurationAssistantShellViewModel_TwofactorAuthentication;

        ConfirmCommand = new AsyncCommand(Confirm, CanConfirm);
        CancelCommand = new AsyncCommand(Cancel);
    }

    private bool CanConfirm()
    {
        return IsCheckboxChecked;
    }

    private async Task Cancel()
    {
        await Close(result: false);
    }

    private async Task Confirm()
    {
        await Close(result: true);
    }

    /// <summary>
    /// Subscribers to RequestClose hear the result before the screen itself is closed.
    /// </summary>
    private async Task Close(bool result)
    {
        OnRequestClose(result);
        await TryCloseAsync(result);
    }

    public async Task<bool?> ShowDialog()
    {
        // Fixed 735 by 500 window that cannot be resized.
        WindowSettings size = WindowSettings.WithSize(735, 500, 735, 500).NoResize();
        bool? dialogResponse = await _windowManager.ShowDialogAsync(this, null, size);
        return dialogResponse;
    }

    public event EventHandler<bool> RequestClose;

    private void OnRequestClose(bool dialogResult)
    {
        this.RequestClose?.Invoke(this, dialogResult);
    }
}
