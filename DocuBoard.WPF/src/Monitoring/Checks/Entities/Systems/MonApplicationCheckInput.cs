using Caliburn.Micro;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.ApplicationCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;

/// <summary>
/// The version of the rmm application check input with some UI-related properties added, to not influence the rmm-entitiy with unnecessary members
/// <br/><br/>
/// <i>Fails and warns on an application.</i>
/// </summary>
public class MonApplicationCheckInput : MonCheckInputBase
{
    private string _applicationName;

    private bool _errorIfNotRunning;

    private MonApplicationRamLimitConfiguration _ramLimitError;

    private MonApplicationRamLimitConfiguration _ramLimitWarning;

    /// <summary>
    /// The default constructor
    /// </summary>
    public MonApplicationCheckInput()
    {
        // The warning and error limits start with different defaults: 50%/70% of RAM, or 4/6 GB
        // when fixed. That split comes from the isWarning flag.
        RamLimitWarning = new MonApplicationRamLimitConfiguration(true);
        RamLimitError = new MonApplicationRamLimitConfiguration(false);
        // New application checks fail by default when the process is not running.
        ErrorIfNotRunning = true;
    }

    public MonApplicationCheckInput(ApplicationCheckInput input)
        : this()
    {
        FromRmmEntity(input);
    }

    #region Present

    /// <summary>
    /// The executable name (without .exe) that must be running or not running
    /// </summary>
    public string ApplicationName
    {
        get => _applicationName;
        set => Set(ref _applicationName, value);
    }

    /// <summary>
    /// Configuration for the warning of limiting ram usage.
    /// </summary>
    public MonApplicationRamLimitConfiguration RamLimitWarning
    {
        get => _ramLimitWarning;
        set => Set(ref _ramLimitWarning, value);
    }

    /// <summary>
    /// Configuration for the error of limiting ram usage.
    /// </summary>
    public MonApplicationRamLimitConfiguration RamLimitError
    {
        get => _ramLimitError;
        set => Set(ref _ramLimitError, value);
    }

    /// <summary>
    /// Whether an error should be triggered when the application is not running
    /// </summary>
    public bool ErrorIfNotRunning
    {
        get => _errorIfNotRunning;
        set => Set(ref _errorIfNotRunning, value);
    }

    #endregion

    /// <summary>
    /// Creates a check from this UI-entity.
    /// </summary>
    /// <returns></returns>
    public override object ToRmmEntity()
    {
        return new ApplicationCheckInput
        {
            ApplicationName = ApplicationName,
            RamLimitWarning = RamLimitWarning.ToRmmEntity(),
            RamLimitError = RamLimitError.ToRmmEntity(),
            ErrorIfNotRunning = ErrorIfNotRunning
        };
    }

    /// <summary>
    /// Updates this UI-entity from the check.
    /// </summary>
    public override void FromRmmEntity(object checkInput)
    {
        var input = (ApplicationCheckInput)checkInput;
        ApplicationName = input.ApplicationName;
        // A null limit in the stored input throws inside the constructor.
        RamLimitWarning = new MonApplicationRamLimitConfiguration(input.RamLimitWarning, true);
        RamLimitError = new MonApplicationRamLimitConfiguration(input.RamLimitError, false);
        ErrorIfNotRunning = input.ErrorIfNotRunning;
    }

}

public class MonApplicationRamLimitConfiguration : PropertyChangedBase
{
    private readonly bool _isWarning;

    private decimal _limit;

    private bool _limitIsFixed;

    /// <summary>
    /// New configuration from empty ui state within the normal value range.
    /// </summary>
    /// <param name="isWarning"></param>
    public MonApplicationRamLimitConfiguration(bool isWarning)
    {
        _isWarning = isWarning;

        // Setting this also sets Limit to the percentage default, so the field gets its value
        // through the LimitIsFixed setter.
        LimitIsFixed = false;
    }

    /// <summary>
    /// New configuration from rmm check input.
    /// </summary>
    /// <param name="entity"></param>
    /// <param name="isWarning"></param>
    public MonApplicationRamLimitConfiguration(ApplicationRamLimitConfiguration entity, bool isWarning)
    {
        _isWarning = isWarning;
        // Order matters. LimitIsFixed must come first, because its setter resets Limit to a
        // default and picks which clamp applies. The stored limit then overwrites that.
        LimitIsFixed = entity.LimitIsFixed;
        // Fixed limits are stored in bytes and shown in GB. For example, 4294967296 / 1024³ = 4.
        // Percentages are stored as fractions from 0.01 to 1.
        Limit = entity.LimitIsFixed ? entity.Limit / 1024 / 1024 / 1024 : entity.Limit;
    }

    /// <summary>
    /// Limits the ui state to either a percentage or a value.
    /// </summary>
    public decimal Limit
    {
        get => _limit;
        set
        {
            // A fixed limit is at least 1 GB with no upper bound. A percentage is clamped to
            // 0.01..1, so 1.5 becomes 1 (100%).
            if (LimitIsFixed)
            {
                if (value < 1.00M)
                {
                    value = 1.00M;
                }
            }
            else
            {
                if (value < 0.01M)
                {
                    value = 0.01M;
                }

                if (value > 1.00M)
                {
                    value = 1.00M;
                }
            }

            Set(ref _limit, value);
        }
    }

    /// <summary>
    /// When set then the limit will be the fixed value otherwise a percent value using the total available ram.
    /// </summary>
    public bool LimitIsFixed
    {
        get => _limitIsFixed;
        set
        {
            Set(ref _limitIsFixed, value);

            // Switching between fixed and percent always discards the current limit. A user's
            // value is lost when the mode toggles.
            if (_isWarning)
            {
                Limit = _limitIsFixed
                    ? 4.00M
                    : 0.5M;
            }
            else
            {
                Limit = _limitIsFixed
                    ? 6.00M
                    : 0.7M;
            }
        }
    }

    /// <summary>
    /// Create an rmm ram limit configuration for the rmm check.
    /// </summary>
    /// <returns></returns>
    public ApplicationRamLimitConfiguration ToRmmEntity()
    {
        return new ApplicationRamLimitConfiguration
        {
            Limit = LimitIsFixed ? Limit * 1024 * 1024 * 1024 : Limit,
            LimitIsFixed = LimitIsFixed
        };
    }
}
