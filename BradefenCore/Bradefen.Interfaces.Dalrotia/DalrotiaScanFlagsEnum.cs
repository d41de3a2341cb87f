namespace Bradefen.Interfaces.Dalrotia
{
    /// <summary>
    /// Scan flag values as the antivirus ini stores them (as integers).
    /// </summary>
    public enum DalrotiaScanFlagsEnum
    {
        None = 0,
        HeuristicCloud = 1,
        ScanCookies = 2,
        CloudProtection = 4,
        BrimeVanProtection = 8,
        CloudAndBrimeVanProtection = 12,
        ScanArchives = 16,
        ScanBootSector = 32
    }
}
