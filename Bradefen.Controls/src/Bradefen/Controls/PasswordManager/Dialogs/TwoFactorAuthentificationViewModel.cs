/*
 * Backs a PIN dialog. AcceptCommand checks the entered PIN through the password manager connector
 * and raises AcceptDialog only when the response status is OK. CancelCommand raises CancelDialog.
 * Closing the dialog is left to whoever handles these events.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Host.Messages;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;

namespace Bradefen.Controls.PasswordManager.Dialogs;

public class TwoFactorAuthentificationViewModel : BindableBase
{
    private readonly IPasswordManagerConnector _passwordManagerConnector;
    
    private string _twoFactorPin;
    
    public ICommand CancelCommand { get; }
    public ICommand AcceptCommand { get; }
    
    public event EventHandler CancelDialog;
    public event EventHandler AcceptDialog;

    public string TwoFactorPin
    {
        get => _twoFactorPin;
        set => SetProperty(ref _twoFactorPin, value);
    }

    public TwoFactorAuthentificationViewModel(IPasswordManagerConnector passwordManagerConnector)
    {
        _passwordManagerConnector = passwordManagerConnector;

        CancelCommand = new DelegateCommand(Cancel);
        // The can-execute check disables Accept while the PIN is blank, and Accept checks again
        // itself before calling the connector.
        AcceptCommand = new AsyncCommand(Accept, () => !string.IsNullOrWhiteSpace(TwoFactorPin));
    }
    
    private void Cancel()
    {
        CancelDialog?.Invoke(this, EventArgs.Empty);
    }
    
    private async Task Accept()
    {
        if (string.IsNullOrWhiteSpace(TwoFactorPin))
        {
            DXMessageBox.Show("PIN erforderlich");
            return;
        }    
        
        var response = await _passwordManagerConnector.ValidateAuthenticationPin(TwoFactorPin);

        // Any status other than OK shows the response message and returns without raising
        // AcceptDialog, so the user can enter the PIN again.
        if (response.Status != StatusCode.OK)
        {
            DXMessageBox.Show(response.Message, "Ungültige PIN");
            return;
        }
        
        AcceptDialog?.Invoke(this, EventArgs.Empty);
    }
}
