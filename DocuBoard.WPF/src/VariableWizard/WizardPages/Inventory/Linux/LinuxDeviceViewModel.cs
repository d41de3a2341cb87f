/*
 * Holds the connection details for one Linux device: an address or hostname, a login user and
 * password, and a separate root user and password. Each setter goes through Caliburn.Micro's Set,
 * which stores the value and raises PropertyChanged only when the value differs from the current
 * one.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Linux
{
  public class LinuxDeviceViewModel : PropertyChangedBase
  {
    private string _ipAddressOrHostname;
    private string _password;
    private string _rootPassword;
    private string _rootUsername;
    private string _username;

    public string IpAddressOrHostname
    {
      get { return _ipAddressOrHostname; }
      set { Set(ref _ipAddressOrHostname, value); }
    }

    public string Username
    {
      get { return _username; }
      set { Set(ref _username, value); }
    }

    public string Password
    {
      get { return _password; }
      set { Set(ref _password, value); }
    }

    public string RootUsername
    {
      get { return _rootUsername; }
      set { Set(ref _rootUsername, value); }
    }

    public string RootPassword
    {
      get { return _rootPassword; }
      set { Set(ref _rootPassword, value); }
    }
  }
}
