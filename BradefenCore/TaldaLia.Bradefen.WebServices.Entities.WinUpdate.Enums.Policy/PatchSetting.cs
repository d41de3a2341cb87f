namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy
{
    public class PatchSetting
    {
        public static object Disabled { get; set; }

        public static object Enabled { get; set; }

        public PatchSetting Install { get; set; }

        public static object Paused { get; set; }

        public static object WindowsDefault { get; set; }
    }
}
