namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy
{
    public class RebootSettings
    {
        public static bool AllowUserChoice { get; set; }

        public static object AlwaysReboot { get; set; }

        public static object AlwaysShutDown { get; set; }

        public static object AutoReboot { get; set; }

        public static object AutoShutdown { get; set; }

        public static object NoReboot { get; set; }

        public RebootSettings Prompt { get; set; }

        public static object RebootAfterUpdate { get; set; }

        public RebootSettings Suppress { get; set; }
    }
}
