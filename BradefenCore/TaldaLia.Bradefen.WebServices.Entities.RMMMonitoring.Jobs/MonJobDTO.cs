using Bradefen.Interfaces.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.Time;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs
{
    public class MonJobDTO
    {
        public string CommandValue { get; set; }

        public int? DeviceI3D { get; set; }

        public bool? ExecuteOnStartup { get; set; }

        public int I3D { get; set; }

        public bool IsDeactivated { get; set; }

        public MonJobType JobType { get; set; }

        public string Name { get; set; }

        public MonScriptDTO Script { get; set; }

        public string Tags { get; set; }

        public TimingSettingDTO TimingSetting { get; set; }
    }
}
