using System;

namespace TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent
{
    [Serializable]
    public class ProxySettingDTO
    {
        public bool BypassOnLocal { get; set; }

        public string Domain { get; set; }

        public string Password { get; set; }

        public string Port { get; set; }

        public string Url { get; set; }

        public bool UseDefaultCredentials { get; set; }

        public string Username { get; set; }
    }
}
