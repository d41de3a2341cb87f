namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy
{
    public class MonthlyTimePlanSettings
    {
        public static object First { get; set; }

        public static object Fourth { get; set; }

        public bool HasValue { get; set; }

        public static object Last { get; set; }

        public static object Second { get; set; }

        public static object Third { get; set; }
    }
}
