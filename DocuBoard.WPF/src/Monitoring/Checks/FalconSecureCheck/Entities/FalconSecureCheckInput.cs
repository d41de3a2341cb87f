/*
 * Bindable UI input for the falcon secure check, mapped to and from the plain FalconSecureInput,
 * which stores both severities as ints. The parameterless constructor and the Newtonsoft JSON
 * constructor both write the backing fields directly, so no change notifications fire while an
 * instance is being built. ToRmmEntity and FromRmmEntity copy all eight settings one to one,
 * casting severities between the enum and int.
 */
using System.Diagnostics.CodeAnalysis;
using Caliburn.Micro;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using Newtonsoft.Json;
using RMM.Checks.Shared.Entities.ApplicationCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.FalconSecureCheck.Entities;

/// <summary>
/// The version of the rmm falcon secure check input with some UI-related properties added, to not influence the rmm-entitiy with unnecessary members
/// </summary>
[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
public class FalconSecureCheckInput : MonCheckInputBase
{
    /// <summary>
    /// The default constructor
    /// </summary>
    public FalconSecureCheckInput()
    {
        // Uses fields rather than properties, so building a default instance raises no
        // PropertyChanged events.
        SetDefaultValues();
    }

    /// <summary>
    /// Newtonsoft matches JSON members to these parameters by name, and any member that is absent
    /// arrives as null and falls back. For example, {"scoreThreshold":50} gives ScoreThreshold 50,
    /// the device check and all three AD breach flags true, and the customer check false.
    /// </summary>
    [JsonConstructor]
    public FalconSecureCheckInput(bool? deviceCheckEnabled = default, CVESeverity? cveMinimumSeverity = default, CVESeverity? vulnerabilityMinimumSeverity = default, bool? customerCheckEnabled = default, int? scoreThreshold = default, bool? adUserBreachesEnabled = default, bool? adBreachCheckIncludePasswordBreaches = default, bool? adBreachCheckIncludeAccountBreaches = default)
    {
        _deviceCheckEnabled = deviceCheckEnabled ?? true;
        // A missing severity becomes the enum's zero value, which need not be CVESeverity.Low as
        // set by SetDefaultValues.
        _cveMinimumSeverity = cveMinimumSeverity ?? default;
        _vulnerabilityMinimumSeverity = vulnerabilityMinimumSeverity ?? default;
        _customerCheckEnabled = customerCheckEnabled ?? default;
        _scoreThreshold = scoreThreshold ?? 70;
        _adUserBreachesEnabled = adUserBreachesEnabled ?? true;
        _adBreachCheckIncludePasswordBreaches = adBreachCheckIncludePasswordBreaches ?? true;
        _adBreachCheckIncludeAccountBreaches = adBreachCheckIncludeAccountBreaches ?? true;
    }

    #region General

    /// <summary>
    /// Sets the default values for the properties
    /// </summary>
    private void SetDefaultValues()
    {
        _deviceCheckEnabled = true;
        _cveMinimumSeverity = CVESeverity.Low;
        _vulnerabilityMinimumSeverity = CVESeverity.Low;
        _customerCheckEnabled = false;
        _scoreThreshold = 70;
        _adUserBreachesEnabled = true;
        _adBreachCheckIncludePasswordBreaches = true;
        _adBreachCheckIncludeAccountBreaches = true;
    }

    #endregion

    #region Backing Fields

    private bool _deviceCheckEnabled;
    private CVESeverity _cveMinimumSeverity;
    private CVESeverity _vulnerabilityMinimumSeverity;
    private bool _customerCheckEnabled;
    private int _scoreThreshold;
    private bool _adUserBreachesEnabled;
    private bool _adBreachCheckIncludePasswordBreaches;
    private bool _adBreachCheckIncludeAccountBreaches;

    #endregion


    /// <summary>
    /// Whether to perform the device check.
    /// </summary>
    public bool DeviceCheckEnabled
    {
        get => _deviceCheckEnabled;
        set => Set(ref _deviceCheckEnabled, value);
    }

    /// <summary>
    /// At which CVE severity should it be reported as a problem.
    /// </summary>
    public CVESeverity CveMinimumSeverity
    {
        get => _cveMinimumSeverity;
        set => Set(ref _cveMinimumSeverity, value);
    }

    /// <summary>
    /// At which vulnerability severity should it be reported as a problem.
    /// </summary>
    public CVESeverity VulnerabilityMinimumSeverity
    {
        get => _vulnerabilityMinimumSeverity;
        set => Set(ref _vulnerabilityMinimumSeverity, value);
    }

    public bool CustomerCheckEnabled
    {
        get => _customerCheckEnabled;
        set => Set(ref _customerCheckEnabled, value);
    }

    /// <summary>
    /// No range check is applied, so any int is stored; the default is 70.
    /// </summary>
    public int ScoreThreshold
    {
        get => _scoreThreshold;
        set => Set(ref _scoreThreshold, value);
    }

    public bool AdUserBreachesEnabled
    {
        get => _adUserBreachesEnabled;
        set => Set(ref _adUserBreachesEnabled, value);
    }

    public bool AdBreachCheckIncludePasswordBreaches
    {
        get => _adBreachCheckIncludePasswordBreaches;
        set => Set(ref _adBreachCheckIncludePasswordBreaches, value);
    }

    public bool AdBreachCheckIncludeAccountBreaches
    {
        get => _adBreachCheckIncludeAccountBreaches;
        set => Set(ref _adBreachCheckIncludeAccountBreaches, value);
    }
    

    /// <summary>
    /// Creates a check from this UI-entity.
    /// </summary>
    /// <returns></returns>
    public override object ToRmmEntity()
    {
        // Severities are sent as their underlying enum numbers.
        return new FalconSecureInput
        {
            DeviceCheckEnabled = DeviceCheckEnabled,
            CveMinimumSeverity = (int) CveMinimumSeverity,
            VulnerabilityMinimumSeverity = (int) VulnerabilityMinimumSeverity,
            CustomerCheckEnabled = CustomerCheckEnabled,
            ScoreThreshold = ScoreThreshold,
            AdUserBreachesEnabled = AdUserBreachesEnabled,
            AdBreachCheckIncludePasswordBreaches = AdBreachCheckIncludePasswordBreaches,
            AdBreachCheckIncludeAccountBreaches = AdBreachCheckIncludeAccountBreaches
        };
    }

    /// <summary>
    /// Updates this UI-entity from the check.
    /// </summary>
    public override void FromRmmEntity(object checkInput)
    {
        // An argument of any other type throws InvalidCastException here.
        FalconSecureInput input = (FalconSecureInput) checkInput;
        DeviceCheckEnabled = input.DeviceCheckEnabled;
        // Casting an int to the enum never fails, so a number with no named member is kept as it
        // is.
        CveMinimumSeverity = (CVESeverity) input.CveMinimumSeverity;
        VulnerabilityMinimumSeverity = (CVESeverity) input.VulnerabilityMinimumSeverity;
        CustomerCheckEnabled = input.CustomerCheckEnabled;
        ScoreThreshold = input.ScoreThreshold;
        AdUserBreachesEnabled = input.AdUserBreachesEnabled;
        AdBreachCheckIncludePasswordBreaches = input.AdBreachCheckIncludePasswordBreaches;
        AdBreachCheckIncludeAccountBreaches = input.AdBreachCheckIncludeAccountBreaches;
    }
}

/// <summary>
/// Plain transfer shape of the check settings. Every member is non-nullable, and severities are
/// ints instead of CVESeverity.
/// </summary>
public class FalconSecureInput
{
    public bool DeviceCheckEnabled { get; set; }
    public int CveMinimumSeverity { get; set; }
    public int VulnerabilityMinimumSeverity { get; set; }
    public bool CustomerCheckEnabled { get; set; }
    public int ScoreThreshold { get; set; }
    public bool AdUserBreachesEnabled { get; set; }
    public bool AdBreachCheckIncludePasswordBreaches { get; set; }
    public bool AdBreachCheckIncludeAccountBreaches { get; set; }
}
