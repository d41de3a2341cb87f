using System.Collections.Generic;

namespace CometBackupApi.Models.Comet.UserProfile
{
    /// <summary>
    /// A protected item of a device.
    /// </summary>
    public class SourceConfig
    {
        public string Engine { get; set; }

        public string Description { get; set; }

        public string OwnerDevice { get; set; }

        public int CreateTime { get; set; }

        public int ModifyTime { get; set; }

        public Dictionary<string, string> EngineProps { get; set; }

        public List<string> PreExec { get; set; }

        public List<string> ThawExec { get; set; }

        public List<string> PostExec { get; set; }

        public SourceStatistics Statistics { get; set; }
    }
}
