using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.Antivirus;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;

/// <summary>
/// The version of the rmm antivirus check input with some UI-related properties added, to not influence the rmm-entitiy with unnecessary members
/// <br/><br/>
/// <i>Validates whether an active antivirus software is present and configured correctly</i>
/// </summary>
public class MonAntivirusCheckInput : MonCheckInputBase
{
    #region General

    public MonAntivirusCheckInput()
    {
    }

    /// <summary>
    /// This builds the UI entity straight from a stored antivirus input.
    /// </summary>
    public MonAntivirusCheckInput(AntivirusCheckInput input)
        : this()
    {
        FromRmmEntity(input);
    }

    #endregion

    #region Backing Fields

    private bool _ignoreWinDefender;
    private bool _threatFoundMeansWarning;
    private bool _acceptManageableAvOnly;
    /// <summary>
    /// This stays nullable so "not set" passes through unchanged to the stored input.
    /// </summary>
    private bool? _ignoreThreatsFound;
    private bool _gDataCheckSignatureViaSecurityCenterOnClients;

    #endregion

    /// <summary>
    /// Whether to ignore Windows Defender.
    /// </summary>
    public bool IgnoreWinDefender
    {
        get => _ignoreWinDefender;
        set => Set(ref _ignoreWinDefender, value);
    }

    /// <summary>
    /// Whether to mark a threat as a warning (or an error otherwise)
    /// </summary>
    public bool ThreatFoundMeansWarning
    {
        get => _threatFoundMeansWarning;
        set => Set(ref _threatFoundMeansWarning, value);
    }

    /// <summary>
    /// Ignores EDR (endpoint detection and response) services that don't specialize in virus scanning
    /// </summary>
    public bool AcceptManageableAvOnly
    {
        get => _acceptManageableAvOnly;
        set => Set(ref _acceptManageableAvOnly, value);
    }

    /// <summary>
    /// Whether to ignore found threats.
    /// </summary>
    public bool? IgnoreThreatsFound
    {
        get => _ignoreThreatsFound;
        set => Set(ref _ignoreThreatsFound, value);
    }

    /// <summary>
    /// Whether to check G Data signatures via security center on clients (not off by default on all devices, therefor by default false)
    /// </summary>
    public bool GDataCheckSignatureViaSecurityCenterOnClients
    {
        get => _gDataCheckSignatureViaSecurityCenterOnClients;
        set => Set(ref _gDataCheckSignatureViaSecurityCenterOnClients, value);
    }

    /// <summary>
    /// Creates a check from this UI-entity.
    /// </summary>
    /// <returns></returns>
    public override object ToRmmEntity()
    {
        return new AntivirusCheckInput
        {
            IgnoreWinDefender = IgnoreWinDefender,
            ThreatFoundMeansWarning = ThreatFoundMeansWarning,
            AcceptManageableAvOnly = AcceptManageableAvOnly,
            IgnoreThreatsFound = IgnoreThreatsFound,
            GDataCheckSignatureViaSecurityCenterOnClients = GDataCheckSignatureViaSecurityCenterOnClients
        };
    }

    /// <summary>
    /// Updates this UI-entity from the check.
    /// </summary>
    public override void FromRmmEntity(object checkInput)
    {
        AntivirusCheckInput input = (AntivirusCheckInput)checkInput;
        // A missing value in the stored input reads as false for these two options.
        IgnoreWinDefender = input.IgnoreWinDefender ?? default;
        ThreatFoundMeansWarning = input.ThreatFoundMeansWarning ?? default;
        AcceptManageableAvOnly = input.AcceptManageableAvOnly;
        IgnoreThreatsFound = input.IgnoreThreatsFound;
        GDataCheckSignatureViaSecurityCenterOnClients = input.GDataCheckSignatureViaSecurityCenterOnClients;
    }
}
