/*
 * Holds one IIS server row of the inventory page: its address, an optional login, a selection flag
 * and a reachability flag that CheckIsAvailable fills in. Each setter goes through Set, so changes
 * raise PropertyChanged, and the inventory page re-pushes its data on those changes.
 */
using System.Threading.Tasks;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.IIS.Contracts;
using PropertyChangedBase = Caliburn.Micro.PropertyChangedBase;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.IIS;

public class IISClassViewModel : PropertyChangedBase
{
    private bool   _available;
    private string _ip;
    private bool   _isChecked;
    private string _password;
    private string _username;

    public string Password
    {
        get => _password;
        set => this.Set(ref _password, value);
    }

    public string Username
    {
        get => _username;
        set => this.Set(ref _username, value);
    }

    public string IP
    {
        get => _ip;
        set => this.Set(ref _ip, value);
    }

    public bool Available
    {
        get => _available;
        set => this.Set(ref _available, value);
    }

    public bool IsChecked
    {
        get => _isChecked;
        set => this.Set(ref _isChecked, value);
    }

    /// <summary>
    /// Resolves the service from the Caliburn IoC container on each call and stores only whether
    /// the test against IP succeeded; the page starts this call without awaiting it.
    /// </summary>
    public async Task CheckIsAvailable()
    {
        var availChecker = IoC.Get<IIISService>();

        var result = await availChecker.TestIISServerConnection(IP);
        Available = result.IsSuccess;
    }
}
