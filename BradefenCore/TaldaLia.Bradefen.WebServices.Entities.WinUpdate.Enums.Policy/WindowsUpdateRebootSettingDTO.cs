namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy
{
    public class WindowsUpdateRebootSettingDTO
    {
        public bool AllowUserToDelayReboot { get; set; }

        public int I3D { get; set; }

        public int PolicyI3D { get; set; }

        public RebootSettings RebootSettings { get; set; }

        public int? RestartRequestCount { get; set; }

        public RestartRequestDelaySettings? RestartRequestDelaySettings { get; set; }
    }
}
