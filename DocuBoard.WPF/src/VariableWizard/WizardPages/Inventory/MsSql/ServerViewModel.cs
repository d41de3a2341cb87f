/*
 * Editable row for one SQL Server instance that wraps a SqlInstanceDataObject. Initialize loads
 * the entity into the row. GetUpdatedEntity writes server, instance, user, password and
 * authentication mode back into that same entity and returns it, while other entity fields such as
 * version and clustering pass through unchanged. Initialize must run first, because Entity is null
 * until then.
 */
using Caliburn.Micro;
using DocuBoard.Contracts.SqlServerInstance.DataObjects;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.MsSql
{
  public class ServerViewModel : PropertyChangedBase
  {
    private string _instance;
    private bool _isChecked;
    private string _password;
    private string _server;
    private string _status;
    private string _username;
    private bool _useSqlServerAuthentification;

    public SqlInstanceDataObject Entity { get; private set; }

    public bool IsChecked
    {
      get => _isChecked;
      set => Set(ref _isChecked, value);
    }

    public string Server
    {
      get { return _server; }
      set
      {
        // Set returns true only on a real change, so editing any connection field clears the last
        // test result in Status.
        if (Set(ref _server, value))
          Status = null;
      }
    }

    public string Instance
    {
      get { return _instance; }
      set
      {
        if (Set(ref _instance, value))
          Status = null;
      }
    }

  
    public bool UseSqlServerAuthentification
    {
      get { return _useSqlServerAuthentification; }
      set
      {
        if (Set(ref _useSqlServerAuthentification, value))
          Status = null;
      }
    }

    public string Username
    {
      get { return _username; }
      set
      {
        if (Set(ref _username, value))
          Status = null;
      }
    }

    public string Password
    {
      get { return _password; }
      set
      {
        if (Set(ref _password, value))
          Status = null;
      }
    }

    public string Status
    {
      get => _status;
      set => Set(ref _status, value);
    }

    

    /// <summary>
    /// Resets selection and loads server, instance, authentication mode, username and password from
    /// the entity.
    /// </summary>
    public void Initialize(SqlInstanceDataObject entity)
    {
      Entity = entity;
      // The row is unchecked before its fields load; the caller decides afterwards whether it is
      // checked.
      IsChecked = false;
      Server = entity.ServerName;
      Instance = entity.InstanceName;
      
      Username = entity.Username;
      Password = entity.Password;
      UseSqlServerAuthentification = entity.UseSqlServerAuthentification;
    }

    public SqlInstanceDataObject GetUpdatedEntity()
    {
      Entity.ServerName = Server;
      Entity.InstanceName = Instance;
      Entity.Username = Username;
      Entity.Password = Password;
      Entity.UseSqlServerAuthentification = UseSqlServerAuthentification;
      return Entity;
    }
  }
}
