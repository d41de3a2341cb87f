namespace CometBackupApi.Models.Comet.UserProfile
{
    public class HyperVMachineInfo
    {
        public string ID { get; set; }

        public string Name { get; set; }
    }
}
