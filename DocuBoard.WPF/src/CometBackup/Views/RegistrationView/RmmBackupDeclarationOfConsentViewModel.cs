/*
 * View model for the 900 by 500 consent dialog shown before registration; Save closes the dialog
 * with true, which ShowDisclaimer reads as consent.
 */
using DocuBoard.WPF.Implementations;

using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;

using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.CometBackup.Views.RegistrationView;

public class RmmBackupDeclarationOfConsentViewModel : RiverViewModel
{
    private readonly IMessageManager _messageManager;

    public RmmBackupDeclarationOfConsentViewModel(IMessageManager messageManager) :
        base(messageManager, "Einverständniserklärung", WindowSettings.WithSize(900, 500, 900, 500))

    {
        _messageManager = messageManager;
    }

    protected override Task DoInitialize()
    {
        throw new System.NotSupportedException();
    }

    protected override async Task Save()
    {
        // Closing with true lets the registration go on to create the account.
        await TryCloseAsync(true);
    }
}
