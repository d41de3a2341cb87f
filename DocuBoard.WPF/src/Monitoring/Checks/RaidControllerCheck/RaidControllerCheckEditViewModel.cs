/*
 * Edit model for a RAID controller check. Creating starts a new check on a five-minute interval
 * with an empty input. Editing instead rebuilds the input from the JSON text stored on Check.
 * Saving is blocked until the CLI path holds text, and no self-healing input is supplied.
 */
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using RMM.Checks.Shared.Entities.RaidControllerCheck;
using Newtonsoft.Json;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

namespace DocuBoard.WPF.Views.Monitoring.Checks.RaidControllerCheck
{
  public class RaidControllerCheckEditViewModel : MonCheckEditBaseViewModel
  {


    #region Properties

    private MonRaidControllerCheckInput _checkInput;
    public MonRaidControllerCheckInput CheckInput
    {
      get { return _checkInput; }
      set { Set(ref _checkInput, value); }
    }

    protected override MonCheckInputBase MonCheckInput => CheckInput;
    protected override MonSelfHealingInputBase MonSelfHealInput => null;
    protected override string CheckName => LocalizedStrings.RaidControllerCheckEditViewModel_CheckName_Raid_Controller_Check;

    #endregion

    #region On init

    protected override void OnInitCreate()
    {
      Check = new MonCheck(Bradefen.Interfaces.RMMMonitoring.MonCheckType.RaidController, Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.FiveMinutes);
      CheckInput = new MonRaidControllerCheckInput();
    }

    public override void OnInitEdit()
    {
      CheckInput = new MonRaidControllerCheckInput();
      // FromRmmEntity fills the fresh input from Check.CheckInput, so Check must already hold the
      // stored check before edit init runs.
      CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<RaidControllerCheckInput>(Check.CheckInput));
    }

    #endregion

    #region Validation

    protected override bool CanSave()
    {
      // Whitespace-only paths count as empty here.
      if (string.IsNullOrWhiteSpace(CheckInput.Path))
      {
        WarningText = LocalizedStrings.RaidControllerCheckEditViewModel_CanSave_Der_CLI_Pfad_darf_nicht_leer_sein;
        return false;
      }

      // Clearing the message on success keeps an earlier warning from lingering.
      WarningText = string.Empty;

      return true;
    }
    #endregion
  }
}
