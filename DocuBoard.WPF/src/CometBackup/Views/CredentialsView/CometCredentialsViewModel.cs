/*
 * A screen that collects the admin email, password, requested domain and company name for a Comet
 * account and saves them through ICometBackupService for the customer set by PassCustomerI3D. On
 * failure it shows the service's message and stays open; on success it closes itself with a true
 * result.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Comet;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Comet;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.CometBackup.Views.CredentialsView;

public sealed class CometCredentialsViewModel : Screen
{
    private readonly ICometBackupService _backupService;
    private readonly IMessageManager _messageManager;

    /// <summary>
    /// Stays 0 unless PassCustomerI3D runs before saving, and is sent as the account's CustomerI3D.
    /// </summary>
    private int _ownCustomerI3D;


    public CometCredentialsViewModel(ICometBackupService backupService, IMessageManager messageManager)
    {
        _backupService = backupService;
        _messageManager = messageManager;
        // The command can run only while CanSaveCometAccount finds all four fields non-blank.
        SaveCometAccountCommand = new AsyncCommand(SaveCometAccount, CanSaveCometAccount);
        DisplayName = WPF.Resources.LocalizedStrings.ViewCompanyPageMain_Zugangsdaten_;
    }

    public void PassCustomerI3D(int ownCustomerI3D)
    {
        _ownCustomerI3D = ownCustomerI3D;
    }

    private bool CanSaveCometAccount()
    {
        return !string.IsNullOrWhiteSpace(AdminEmailAddress)
               && !string.IsNullOrWhiteSpace(Password)
               && !string.IsNullOrWhiteSpace(RequestedDomain)
               && !string.IsNullOrWhiteSpace(CompanyName);
    }

    private async Task SaveCometAccount()
    {
        var result = await _backupService.SaveOrUpdateCometAccount(new CometAccountDTO()
        {
            AdminMailAddress = AdminEmailAddress,
            Password = Password,
            RequestedDomain = RequestedDomain,
            CustomerI3D = _ownCustomerI3D,
            CompanyName = CompanyName,
            DefaultThemeSet = false
        });

        if (!result.IsSuccess)
        {
            // Returning here keeps the screen open with the entered values, so the user can
            // correct them.
            _messageManager.ShowError(result.Message, Labels.Achtung, MessageBoxButton.OK, MessageBoxImage.Hand);
            return;
        }

        // Closing with true tells the caller that the account was saved.
        await TryCloseAsync(true);
    }

    public string AdminEmailAddress { get; set; }

    public string Password { get; set; }

    public string RequestedDomain { get; set; }

    public string CompanyName { get; set; }

    public ICommand SaveCometAccountCommand { get; set; }

}
