/*
 * Named client configuration returned by GetClientConfiguration, holding XML text.
 */
namespace PassMan.Client.ServiceModels
{
    public class SClientConfig
    {
        public string Name;
        public string ConfigXml;
    }
}
