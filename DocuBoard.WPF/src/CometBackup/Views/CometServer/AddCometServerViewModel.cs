/*
 * Collects Comet server and Wasabi storage credentials for one customer and saves them through the
 * backup service. Initialize must run first: it creates both DTOs with the customer id and company
 * name, and until then the save command stays disabled because the null checks in CanSaveServer
 * fail. Saving sends both credential sets in turn and closes the screen only when both succeed;
 * otherwise it shows the non-blank messages of both results, one per line.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.Comet;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Comet;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.CometBackup.Views.CometServer;

public sealed class AddCometServerViewModel : Screen
{
    private readonly ICometBackupService _backupService;
    private readonly IMessageManager _messageManager;

    public AddCometServerViewModel(ICometBackupService backupService, IMessageManager messageManager)
    {
        _backupService = backupService;
        _messageManager = messageManager;
        SaveServerCommand = new AsyncCommand(SaveServer, CanSaveServer);
        DisplayName = LocalizedStrings.AddCometServerViewModel_AddServer;
    }

    public CometCredentialsDTO CometServerDetails { get; set; }

    public WasabiCredentialsDTO WasabiCredentials { get; set; }
    
    public ICommand SaveServerCommand { get; set; }

    /// <summary>
    /// All seven fields must be non-blank; text made only of whitespace counts as missing.
    /// </summary>
    private bool CanSaveServer()
    {
        if(string.IsNullOrWhiteSpace(CometServerDetails?.ServerAddress)) return false;
        if(string.IsNullOrWhiteSpace(CometServerDetails?.ServerName)) return false;
        if(string.IsNullOrWhiteSpace(CometServerDetails?.Username)) return false;
        if(string.IsNullOrWhiteSpace(CometServerDetails?.Password)) return false;
        if(string.IsNullOrWhiteSpace(WasabiCredentials?.Email)) return false;
        if(string.IsNullOrWhiteSpace(WasabiCredentials?.AccessKey)) return false;
        if(string.IsNullOrWhiteSpace(WasabiCredentials?.SecretKey)) return false;
        return true;
    
    }

    public void Initialize(
        CometAccountDTO cometAccount)
    {
        // The company name goes to CompanyName on the Comet DTO but to Name on the Wasabi DTO.
        CometServerDetails = new()
        {
            CustomerI3D = cometAccount.CustomerI3D,
            CompanyName = cometAccount.CompanyName
        };

        WasabiCredentials = new()
        {
            CustomerI3D = cometAccount.CustomerI3D,
            Name = cometAccount.CompanyName
        };
    }
    
    private async Task SaveServer()
    {
        // The Wasabi save runs even when the Comet save fails, so one set may be stored while the
        // other is not.
        var saveCometResult = await _backupService.SaveOrUpdateCometServerCredentials(CometServerDetails);
        var saveWasabiResult = await _backupService.SaveOrUpdateWasabiCredentials(WasabiCredentials);
        if (saveCometResult.IsSuccess && saveWasabiResult.IsSuccess)
        {
            await TryCloseAsync();
        }
        else
        {
            var stringBuilder = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(saveCometResult.Message))
            {
                stringBuilder.AppendLine(saveCometResult.Message);
            }
            if (!string.IsNullOrWhiteSpace(saveWasabiResult.Message))
            {
                stringBuilder.AppendLine(saveWasabiResult.Message);
            }
            

            _messageManager.ShowError(
                stringBuilder.ToString(),
                LocalizedStrings.Error,
                MessageBoxButton.OK,
                MessageBoxImage.Error);
        }
            
    }
}
