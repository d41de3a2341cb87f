namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.Model
{
    /// <summary>
    /// The third-party configuration a check row was read from.
    /// </summary>
    public enum ConfigType
    {
        Config247,
        ConfigDSC
    }
}
