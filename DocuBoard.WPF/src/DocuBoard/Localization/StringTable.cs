namespace DocuBoard.Localization
{
    /// <summary>
    /// Log and error texts of the scheduled tasks.
    /// </summary>
    public static class StringTable
    {
        public static string CouldNotLoadDataFromServer => "Die Daten konnten nicht vom Server geladen werden: ";
        public static string ScheduledTaskLogicLoaded => "{0} geplante Aufgaben geladen.";
        public static string ScheduledTaskLogicCouldNotBeExecutedBecauseReasons => "Keine nächste Ausführung gefunden für die geplante Aufgabe ";
        public static string ScheduledTaskLogicPossiblyDaylightSavingTimeReasons => " (einmalig und abgelaufen, nach dem Enddatum, ohne Wochentage oder wegen der Zeitumstellung).";
        public static string ScheduledTaskLogicIsLater => "Die geplante Aufgabe {0} wird später ausgeführt, Wartezeit: {1}";
        public static string ScheduledTaskLogicTimeOfExecution => "Nächstes Laden der geplanten Aufgaben in: {0}";
        public static string ScheduledTaskLogicWaitAndExecute => "Die geplante Aufgabe {0} wird ausgeführt in: {1}";
        public static string NotImplementedScheduledTaskType => "Dieser Typ einer geplanten Aufgabe wird nicht unterstützt.";
        public static string ScheduledTaskLogicEndActionTypeReasons => "Unbekannter Typ einer gespeicherten Aktion.";
        public static string CurrentWindowsCredentialsWithUsernameOfTaskExecutor => "Die geplante Aufgabe läuft als Benutzer: ";
    }
}
