using System.Configuration;

namespace TaldaLia.Bradefen.WebServices.Entities.Dalrotia
{
    /// <summary>
    /// Named values (file names, command parts, messages) that the Dalrotia deployment reads by key;
    /// they come from the application settings, and a key that is not set gives null.
    /// </summary>
    public static class TempValues
    {
        public static string Get(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
