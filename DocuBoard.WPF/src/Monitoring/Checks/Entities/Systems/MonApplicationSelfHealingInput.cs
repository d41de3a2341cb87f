using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.ApplicationCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;

/// <summary>
/// The version of the rmm application check input with some UI-related properties added, to not influence the rmm-entitiy with unnecessary members
/// <br/><br/>
/// <i>Will not act on memory usage.</i>
/// </summary>
public class MonApplicationSelfHealingInput : MonSelfHealingInputBase
{
    #region Backing Fields

    private bool _restartRunningApplications;
    private string _startApplicationArguments;
    private bool _startApplicationIfNotRunning;
    private string _startApplicationPath;

    #endregion

    /// <summary>
    /// Restarts the application state is warning or error.
    /// </summary>
    public bool RestartRunningApplications
    {
        get => _restartRunningApplications;
        set => Set(ref _restartRunningApplications, value);
    }

    /// <summary>
    /// Starts the application if it is not running.
    /// </summary>
    public bool StartApplicationIfNotRunning
    {
        get => _startApplicationIfNotRunning;
        set => Set(ref _startApplicationIfNotRunning, value);
    }

    /// <summary>
    /// So the specified path must be a valid path to the executable.
    /// </summary>
    public string StartApplicationPath
    {
        get => _startApplicationPath;
        set => Set(ref _startApplicationPath, value);
    }

    /// <summary>
    /// The arguments to start the application with. No changes will be applied to the arguments, such as adding quotes. Only used when starting the application.
    /// </summary>
    public string StartApplicationArguments
    {
        get => _startApplicationArguments;
        set => Set(ref _startApplicationArguments, value);
    }

    /// <summary>
    /// Creates a check from this UI-entity.
    /// </summary>
    /// <returns></returns>
    public override object ToRmmEntity()
    {
        return new ApplicationSelfHealingInput
        {
            RestartRunningApplications = RestartRunningApplications,
            StartApplicationIfNotRunning = StartApplicationIfNotRunning,
            StartApplicationPath = StartApplicationPath,
            StartApplicationArguments = StartApplicationArguments
        };
    }

    /// <summary>
    /// Updates this UI-entity from the check.
    /// </summary>
    public override void FromRmmEntity(object selfHealingInput)
    {
        // This throws for any input type other than ApplicationSelfHealingInput.
        var input = (ApplicationSelfHealingInput) selfHealingInput;
        RestartRunningApplications = input.RestartRunningApplications;
        StartApplicationIfNotRunning = input.StartApplicationIfNotRunning;
        StartApplicationPath = input.StartApplicationPath;
        StartApplicationArguments = input.StartApplicationArguments;
    }
}
