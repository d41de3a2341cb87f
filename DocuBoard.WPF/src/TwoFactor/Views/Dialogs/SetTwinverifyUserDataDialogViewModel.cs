/*
 * Backs a dialog that collects user data for one of several account kinds chosen by DialogOptions.
 * A caller sets the option through Initialize before showing the dialog. The Is*Visible properties
 * and CanAccept both read that option to decide which fields are shown and which must be filled
 * in. Accept closes the dialog with result true and Cancel closes it with false, and the caller
 * reads the entered fields afterwards.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Resources;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.TwoFactor.Views.Dialogs;

public class SetTwinverifyUserDataDialogViewModel : Screen
{
    private string _accoutName;

    private string _domain;

    private string _firstName;

    private string _lastName;

    private string _mailAddress;

    /// <summary>
    /// Selects the account kind; every visibility property and CanAccept branch on it.
    /// </summary>
    private DialogOptions _setUserDataDialogOptions;

    public SetTwinverifyUserDataDialogViewModel()
    {
        base.DisplayName = LocalizedStrings.SetTwinverifyUserDataDialogView_Twinverify_Benutzerdaten_festlegen;

        // The command asks CanAccept whether Accept may run, so the accept button stays disabled
        // until the fields required for the current option are filled.
        AcceptCommand = new AsyncCommand(Accept, CanAccept);
        CancelCommand = new AsyncCommand(Close);
    }

    public DialogOptions SetUserDataDialogOptions
    {
        get => _setUserDataDialogOptions;
        set => Set(ref _setUserDataDialogOptions, value);
    }

    public string AccoutName
    {
        get => _accoutName;
        set => Set(ref _accoutName, value);
    }

    /// <summary>
    /// Visible only for AnotherNonDomainJoinedUser and CustomUser; the first and last name flags
    /// below follow the same rule.
    /// </summary>
    public bool IsAccountNameVisible
    {
        get
        {
            if (SetUserDataDialogOptions != DialogOptions.AnotherNonDomainJoinedUser)
            {
                return SetUserDataDialogOptions == DialogOptions.CustomUser;
            }

            return true;
        }
    }

    public string FirstName
    {
        get => _firstName;
        set => Set(ref _firstName, value);
    }

    public bool IsFirstNameVisible
    {
        get
        {
            if (SetUserDataDialogOptions != DialogOptions.AnotherNonDomainJoinedUser)
            {
                return SetUserDataDialogOptions == DialogOptions.CustomUser;
            }

            return true;
        }
    }

    public string LastName
    {
        get => _lastName;
        set => Set(ref _lastName, value);
    }

    public bool IsLastNameVisible
    {
        get
        {
            if (SetUserDataDialogOptions != DialogOptions.AnotherNonDomainJoinedUser)
            {
                return SetUserDataDialogOptions == DialogOptions.CustomUser;
            }

            return true;
        }
    }

    public string Domain
    {
        get => _domain;
        set => Set(ref _domain, value);
    }

    /// <summary>
    /// Visible only for DomainJoinedUser and CustomUser.
    /// </summary>
    public bool IsDomainVisible
    {
        get
        {
            if (SetUserDataDialogOptions != DialogOptions.DomainJoinedUser)
            {
                return SetUserDataDialogOptions == DialogOptions.CustomUser;
            }

            return true;
        }
    }

    public string MailAddress
    {
        get => _mailAddress;
        set => Set(ref _mailAddress, value);
    }

    /// <summary>
    /// Visible for LastNonDomainJoinedUser, AnotherNonDomainJoinedUser and CustomUser.
    /// </summary>
    public bool IsMailAddressVisible
    {
        get
        {
            if (SetUserDataDialogOptions != DialogOptions.LastNonDomainJoinedUser && SetUserDataDialogOptions != DialogOptions.AnotherNonDomainJoinedUser)
            {
                return SetUserDataDialogOptions == DialogOptions.CustomUser;
            }

            return true;
        }
    }

    public ICommand AcceptCommand { get; set; }

    public ICommand CancelCommand { get; set; }

    /// <summary>
    /// Returns this so the call can be chained after resolving the view model, as in
    /// IoC.Get&lt;...&gt;().Initialize(DialogOptions.DomainJoinedUser).
    /// </summary>
    public SetTwinverifyUserDataDialogViewModel Initialize(DialogOptions dialogOptions)
    {
        SetUserDataDialogOptions = dialogOptions;
        return this;
    }

    /// <summary>
    /// Requires exactly the fields that are visible for the current option. For DomainJoinedUser
    /// the domain must also not equal, ignoring case, the email or workgroup domain string. A
    /// domain of "   " fails the blank check, and any option not listed yields false.
    /// </summary>
    private bool CanAccept()
    {
        return SetUserDataDialogOptions switch
        {
            DialogOptions.DomainJoinedUser => !string.IsNullOrWhiteSpace(Domain) && !Domain.Equals(Strings.Email_Domain, StringComparison.OrdinalIgnoreCase) && !Domain.Equals(Strings.WORKGROUP_Domain, StringComparison.OrdinalIgnoreCase),
            DialogOptions.LastNonDomainJoinedUser => !string.IsNullOrWhiteSpace(MailAddress), 
            DialogOptions.AnotherNonDomainJoinedUser => !string.IsNullOrWhiteSpace(AccoutName) && !string.IsNullOrWhiteSpace(FirstName) && !string.IsNullOrWhiteSpace(LastName) && !string.IsNullOrWhiteSpace(MailAddress), 
            DialogOptions.CustomUser => !string.IsNullOrWhiteSpace(AccoutName) && !string.IsNullOrWhiteSpace(FirstName) && !string.IsNullOrWhiteSpace(LastName) && !string.IsNullOrWhiteSpace(MailAddress) && !string.IsNullOrWhiteSpace(Domain), 
            _ => false, 
        };
    }

    /// <summary>
    /// Result true tells the caller of ShowDialogAsync to read the entered values.
    /// </summary>
    private async Task Accept()
    {
        await TryCloseAsync(true);
    }

    private async Task Close()
    {
        await TryCloseAsync(false);
    }
}
