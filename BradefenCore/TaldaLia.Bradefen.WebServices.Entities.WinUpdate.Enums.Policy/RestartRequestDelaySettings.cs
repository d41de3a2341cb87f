namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy
{
    public class RestartRequestDelaySettings
    {
        public static object Delay0 { get; set; }

        public static object Delay120 { get; set; }

        public static object Delay15 { get; set; }

        public static RestartRequestDelaySettings Delay30 { get; set; }

        public static object Delay60 { get; set; }

        public static RestartRequestDelaySettings EightHours { get; set; }

        public static RestartRequestDelaySettings FifteenMinutes { get; set; }

        public static RestartRequestDelaySettings FourHours { get; set; }

        public static object FourtyFiveMinutes { get; set; }

        public bool HasValue { get; set; }

        public static RestartRequestDelaySettings Hour1 { get; set; }

        public static object Minuten15 { get; set; }

        public static object Minuten30 { get; set; }

        public static RestartRequestDelaySettings Minutes10 { get; set; }

        public static RestartRequestDelaySettings Minutes30 { get; set; }

        public static RestartRequestDelaySettings Never { get; set; }

        public static RestartRequestDelaySettings OneHour { get; set; }

        public static object OneHundredTwentyMinutes { get; set; }

        public static RestartRequestDelaySettings Seconds30 { get; set; }

        public static RestartRequestDelaySettings Seconds60 { get; set; }

        public static object SixtyMinutes { get; set; }

        public static object Stunde1 { get; set; }

        public static object Stunden2 { get; set; }

        public static object Stunden4 { get; set; }

        public static object ThirtyMinutes { get; set; }

        public static RestartRequestDelaySettings TwoHours { get; set; }

        public RestartRequestDelaySettings Value { get; set; }
    }
}
