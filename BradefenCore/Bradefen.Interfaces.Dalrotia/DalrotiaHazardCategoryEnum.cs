using System;

namespace Bradefen.Interfaces.Dalrotia
{
    /// <summary>
    /// Hazard categories the antivirus reports besides viruses; written to its ini as a list of
    /// "+NAME,"/"-NAME," entries (see DalrotiaHazardCategoryEnumExtensions).
    /// </summary>
    [Flags]
    public enum DalrotiaHazardCategoryEnum
    {
        NONE = 0,
        DIALER = 1,
        ADSPYWARE = 2,
        ADWARE = 4,
        APPL = 8,
        BACKDOOR = 16,
        GAMES = 32,
        HIDDEN_EXT = 64,
        JOKE = 128,
        HOAX = 256,
        PHISHING = 512,
        PFS = 1024,
        SPR = 2048
    }
}
