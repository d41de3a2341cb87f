/*
 * Wraps one database search result as a selectable row with its own login, so the Igel inventory
 * view can check rows and attach credentials per database.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Igel;

public class IgelInventoryDatabaseViewModel : PropertyChangedBase
{
    private bool _isChecked;
    private string _password;
    private string _username;

    /// <summary>
    /// Server is kept as given, with no null check, and can be replaced later through its setter.
    /// </summary>
    public IgelInventoryDatabaseViewModel(AssetManagementSQLDatabaseSearchResultDTO server)
    {
        Server = server;
    }

    public AssetManagementSQLDatabaseSearchResultDTO Server { get; set; }

    public bool IsChecked
    {
        get => _isChecked;
        set => Set(ref _isChecked, value);
    }

    public string Username
    {
        get => _username;
        set => Set(ref _username, value);
    }

    public string Password
    {
        get => _password;
        set => Set(ref _password, value);
    }
}
