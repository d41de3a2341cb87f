namespace Bradefen.Interfaces.Dalrotia
{
    /// <summary>
    /// Scan flags as the management suite offers them; DalrotiaScanFlagsExtensions translates them
    /// to and from <see cref="DalrotiaScanFlagsEnum"/>.
    /// </summary>
    public enum DalrotiaScanFlagsBrimeVanEnum
    {
        None,
        HeuristicAndPups,
        ScanCookies,
        UseCloudProtection,
        UseBrimeVanProtection,
        UseCloudProtectionAndBrimeVanProtection,
        ScanArchiveFiles,
        ScanBootSector
    }
}
