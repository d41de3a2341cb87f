/*
 * Edit model for a check with login details, optional CPU and RAM thresholds, license-day limits
 * and a list of VPN servers. The CheckCPU and CheckRAM flags decide whether each performance
 * configuration exists on CheckInput. Init code sets those flags through their fields so the
 * setters do not run. Two commands add a blank server or remove the selected one. CanSave checks
 * its rules in order and reports only the first that fails.
 */
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using Newtonsoft.Json;
using RMM.Checks.Shared.Entities.SecurePointCheck;
using System.Linq;
using System.Windows.Input;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

namespace DocuBoard.WPF.Views.Monitoring.Checks.SecurePointCheck
{
  public class SecurePointCheckEditViewModel : MonCheckEditBaseViewModel
  {


    #region Constructor

    public SecurePointCheckEditViewModel()
    {
      InitCommands();

      // With no server selected, RemoveServerCommand starts disabled.
      SelectedServer = null;
    }

    #endregion

    #region Properties

    public ICommand AddServerCommand { get; private set; }

    public ICommand RemoveServerCommand { get; private set; }

    private bool _checkCPU, _checkRAM;
    private MonSecurePointCheckInput _checkInput;
    private SecurePointCheckVpnServer _selectedServer;

    public MonSecurePointCheckInput CheckInput
    {
      get { return _checkInput; }
      set { Set(ref _checkInput, value); }
    }
    protected override MonCheckInputBase MonCheckInput => CheckInput;
    protected override MonSelfHealingInputBase MonSelfHealInput => null;

    protected override string CheckName => LocalizedStrings.SecurePointCheckEditViewModel_CheckName_Securepoint_Check;

    public bool CheckCPU
    {
      get { return _checkCPU; }
      set
      {
        // Set reports no change when the value is the same, and returning then keeps the
        // configuration and any thresholds already entered.
        if (!Set(ref _checkCPU, value))
        {
          return;
        }
        // Unticking drops the configuration to null, which also removes it from CanSave's
        // threshold check. Ticking again creates a new configuration, so earlier values are not
        // restored.
        CheckInput.CPUConfiguration = value ? new MonSecurePointPerformanceConfiguration() : null;
      }

    }

    public bool CheckRAM
    {
      get { return _checkRAM; }
      set
      {
        if (!Set(ref _checkRAM, value))
        {
          return;
        }
        CheckInput.MemoryConfiguration = value ? new MonSecurePointPerformanceConfiguration() : null;
      }
    }

    public SecurePointCheckVpnServer SelectedServer { get => _selectedServer;
      set => Set(ref _selectedServer, value);
    }

    #endregion

    #region Commands

    private void InitCommands()
    {
      AddServerCommand = new DelegateCommand(AddServer);
      // RemoveServer can execute only while SelectedServer is non-null.
      RemoveServerCommand = new DelegateCommand(RemoveServer, () => HasVpnServerSelected);
    }

    private void AddServer()
    {
      // Adds a new entry that CanSave will reject while its Name is null or whitespace.
      CheckInput.VpnServers.Add(new SecurePointCheckVpnServer($""));
    }

    private void RemoveServer()
    {
      CheckInput.VpnServers.Remove(SelectedServer);
      // Clearing the selection stops the removed item from staying selected and disables
      // RemoveServerCommand again.
      SelectedServer = null;
    }

    private bool HasVpnServerSelected => SelectedServer != null;

    #endregion

    #region On init

    protected override void OnInitCreate()
    {
      Check = new MonCheck(Bradefen.Interfaces.RMMMonitoring.MonCheckType.SecurePoint, Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.ThirtyMinutes);
      CheckInput = new MonSecurePointCheckInput();
      // Writing the fields directly bypasses the setters, so the input's configurations are left
      // as constructed. Only the change notice is raised, so the checkboxes show ticked.
      _checkCPU = true;
      NotifyOfPropertyChange(() => CheckCPU);
      _checkRAM = true;
      NotifyOfPropertyChange(() => CheckRAM);
    }

    public override void OnInitEdit()
    {
      CheckInput = new MonSecurePointCheckInput();
      
      CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<SecurePointCheckInput>(Check.CheckInput));

      // Each flag mirrors whether the loaded input has that configuration. Going through the
      // setter here would replace the loaded thresholds with a new configuration.
      _checkCPU = CheckInput.CPUConfiguration != null;
      NotifyOfPropertyChange(() => CheckCPU);

      _checkRAM = CheckInput.MemoryConfiguration != null;
      NotifyOfPropertyChange(() => CheckRAM);
    }

    #endregion

    #region Validation

    protected override bool CanSave()
    {
      if (string.IsNullOrWhiteSpace(CheckInput.IPAddress))
      {
        WarningText = LocalizedStrings
          .SecurePointCheckEditViewModel_CanSave_Es_muss_eine_IP_Adresse_angegeben_werden_;
        return false;
      }

      if (string.IsNullOrWhiteSpace(CheckInput.Username))
      {
        WarningText = LocalizedStrings.CanSave_DerUsernameMussBefülltSein;
        return false;
      }

      if (string.IsNullOrWhiteSpace(CheckInput.Password))
      {
        WarningText = LocalizedStrings.CanSave_DasPasswortMussBefülltSein;
        return false;
      }

      // Error must be strictly above warning: warning 80 with error 80 is rejected, while warning
      // 80 with error 90 passes.
      if (CheckInput.CPUConfiguration != null && CheckInput.CPUConfiguration.ErrorPercent <= CheckInput.CPUConfiguration.WarningPercent)
      {
        WarningText = LocalizedStrings.MonPerformanceCheckEditViewModel_CanSave_DerCPUSchwellwertFürWarnungMussUnterDemVonFehlerLiegen;
        return false;
      }

      if (CheckInput.MemoryConfiguration != null && CheckInput.MemoryConfiguration.ErrorPercent <= CheckInput.MemoryConfiguration.WarningPercent)
      {
        WarningText = LocalizedStrings.MonPerformanceCheckEditViewModel_CanSave_DerRAMSchwellwertFürWarnungMussUnterDemVonFehlerLiegen;
        return false;
      }

      // For license days the order is reversed: error must be strictly below warning. Warning 30
      // with error 14 passes, but warning 30 with error 30 fails.
      if (CheckInput.LicenseRemainingDaysError >= CheckInput.LicenseRemainingDaysWarning)
      {
        WarningText = LocalizedStrings.CanSave_DieZahlFürFehlerMussUnterDerVonWarnungLiegen;
        return false;
      }

      if (CheckInput.VpnServers.Any(server => string.IsNullOrWhiteSpace(server.Name)))
      {
        WarningText = LocalizedStrings.SecurePointCheckEditViewModel_CanSave_Der_Name_des_VPN_Servers;
        return false;
      }

      WarningText = string.Empty;

      return true;
    }
    #endregion
  }
}
