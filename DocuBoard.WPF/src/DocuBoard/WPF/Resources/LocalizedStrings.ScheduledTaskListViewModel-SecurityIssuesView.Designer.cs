namespace DocuBoard.WPF.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class LocalizedStrings {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verzögerte und regelmäßige Aufgaben ähnelt.
        /// </summary>
        public static string ScheduledTaskListViewModel_ScheduledTaskListViewModel_VerzögerteUndRegelmäßigeAufgaben {
            get {
                return ResourceManager.GetString("ScheduledTaskListViewModel_ScheduledTaskListViewModel_VerzögerteUndRegelmäßigeAufgaben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ab dem ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_AbDem {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_AbDem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_Alle {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_Alle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die am ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_Am {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_Am", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die an allen Tagen außer am ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_AnAllenTagenAußerAm {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_AnAllenTagenAußerAm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die bis zum ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_BisZum {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_BisZum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jede ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_Jede {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_Jede", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die jede Stunde ausgeführt ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_JedeStundeAusgeführt {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_JedeStundeAusgeführt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stunden ausgeführt ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_StundenAusgeführt {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_StundenAusgeführt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Täglich ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_Täglich {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_Täglich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Uhr ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_Uhr {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_Uhr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Uhr ausgeführt ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_UhrAusgeführt {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_UhrAusgeführt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Uhr und ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_UhrUnd {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_UhrUnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die um ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_Um {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_Um", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die um ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_Um1 {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_Um1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die und ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_Und {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_Und", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die und ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_Und1 {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_Und1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die und am ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_UndAm {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_UndAm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Werktags ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_Werktags {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_Werktags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wird ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_Wird {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_Wird", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die wird einmalig am ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_WirdEinmaligAm {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_WirdEinmaligAm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die wird nie ausgeführt, da alle Wochentage abgewählt sind ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_WirdNieAusgeführtDaAlleWochentageAbgewähltSind {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_WirdNieAusgeführtDaAlleWochentageAbgewähltSind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die wird nie ausgeführt, da das Enddatum in der Vergangenheit liegt ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_WirdNieAusgeführtDaDasEnddatumInDerVergangenheitLiegt {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_WirdNieAusgeführtDaDasEnddatumInDerVergangenheitLiegt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die wird nie ausgeführt, da der ausgewählte Zeitpunkt schon vorbei ist ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_WirdNieAusgeführtDaDerAusgewählteZeitpunktSchonVorbeiIst {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_WirdNieAusgeführtDaDerAusgewählteZeitpunktSchonVorbeiIst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die wird nie ausgeführt, da der Endzeitpunkt in der Vergangenheit liegt ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_WirdNieAusgeführtDaDerEndzeitpunktInDerVergangenheitLiegt {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_WirdNieAusgeführtDaDerEndzeitpunktInDerVergangenheitLiegt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Woche ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_Woche {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_Woche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zwischen ähnelt.
        /// </summary>
        public static string ScheduledTaskPreview_GenerateProsaText_Zwischen {
            get {
                return ResourceManager.GetString("ScheduledTaskPreview_GenerateProsaText_Zwischen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installation ähnelt.
        /// </summary>
        public static string ScheduleInstallation {
            get {
                return ResourceManager.GetString("ScheduleInstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Optionen ähnelt.
        /// </summary>
        public static string ScheduleOptions {
            get {
                return ResourceManager.GetString("ScheduleOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verzögerung ausgeführt in Minuten ähnelt.
        /// </summary>
        public static string ScheduleView_DelayInMinutes {
            get {
                return ResourceManager.GetString("ScheduleView_DelayInMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeiteinstellungen ähnelt.
        /// </summary>
        public static string ScheduleViewModel_TimeSettings {
            get {
                return ResourceManager.GetString("ScheduleViewModel_TimeSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schließen ähnelt.
        /// </summary>
        public static string Schließen {
            get {
                return ResourceManager.GetString("Schließen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schnellkonfiguration ähnelt.
        /// </summary>
        public static string Schnellkonfiguration {
            get {
                return ResourceManager.GetString("Schnellkonfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schwellwerte für ausstehende Updates ähnelt.
        /// </summary>
        public static string SchwellwerteFuerAusstehendeUpdates {
            get {
                return ResourceManager.GetString("SchwellwerteFuerAusstehendeUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rückgabeparameter ähnelt.
        /// </summary>
        public static string Script_ReturnParameter {
            get {
                return ResourceManager.GetString("Script_ReturnParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie ändern ähnelt.
        /// </summary>
        public static string ScriptCategorySiteSelectionViewModel_ChangeScriptCategory {
            get {
                return ResourceManager.GetString("ScriptCategorySiteSelectionViewModel_ChangeScriptCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihre gewählte Skriptkategorie hat Parameter wie Benutzer oder Ähnliches, diese sind für die Ausführung wichtig und werden daher im folgenden Dialog angefordert ähnelt.
        /// </summary>
        public static string ScriptParameterFillView_CustomCategoryWarning {
            get {
                return ResourceManager.GetString("ScriptParameterFillView_CustomCategoryWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parameter für  ähnelt.
        /// </summary>
        public static string ScriptParameterFillViewModel_ParameterFür {
            get {
                return ResourceManager.GetString("ScriptParameterFillViewModel_ParameterFür", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art: ähnelt.
        /// </summary>
        public static string ScriptSettings_Skript_Art_ {
            get {
                return ResourceManager.GetString("ScriptSettings_Skript_Art_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript Konfiguration ähnelt.
        /// </summary>
        public static string ScriptSettings_Skript_Konfiguration {
            get {
                return ResourceManager.GetString("ScriptSettings_Skript_Konfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name: ähnelt.
        /// </summary>
        public static string ScriptSettings_Skript_Name_ {
            get {
                return ResourceManager.GetString("ScriptSettings_Skript_Name_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript Type: ähnelt.
        /// </summary>
        public static string ScriptSettings_Skript_Type_ {
            get {
                return ResourceManager.GetString("ScriptSettings_Skript_Type_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skripteinstellungen ähnelt.
        /// </summary>
        public static string ScriptSettings_SkriptEinstellungen {
            get {
                return ResourceManager.GetString("ScriptSettings_SkriptEinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte wählen Sie ein Skript aus. ähnelt.
        /// </summary>
        public static string ScriptSettings_Wählen_Sie_bitte_ein_Skript_aus {
            get {
                return ResourceManager.GetString("ScriptSettings_Wählen_Sie_bitte_ein_Skript_aus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parameter hinzufügen ähnelt.
        /// </summary>
        public static string ScriptSettingsView_AddParam {
            get {
                return ResourceManager.GetString("ScriptSettingsView_AddParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript hinzufügen ähnelt.
        /// </summary>
        public static string ScriptSettingsView_CreateScript {
            get {
                return ResourceManager.GetString("ScriptSettingsView_CreateScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie hinzufügen ähnelt.
        /// </summary>
        public static string ScriptSettingsView_CreateScriptCategory {
            get {
                return ResourceManager.GetString("ScriptSettingsView_CreateScriptCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parameter löschen ähnelt.
        /// </summary>
        public static string ScriptSettingsView_DeleteParam {
            get {
                return ResourceManager.GetString("ScriptSettingsView_DeleteParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript löschen ähnelt.
        /// </summary>
        public static string ScriptSettingsView_DeleteScript {
            get {
                return ResourceManager.GetString("ScriptSettingsView_DeleteScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie löschen ähnelt.
        /// </summary>
        public static string ScriptSettingsView_DeleteScriptCategory {
            get {
                return ResourceManager.GetString("ScriptSettingsView_DeleteScriptCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript bearbeiten ähnelt.
        /// </summary>
        public static string ScriptSettingsView_EditScript {
            get {
                return ResourceManager.GetString("ScriptSettingsView_EditScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigene Felder bearbeiten ähnelt.
        /// </summary>
        public static string ScriptSettingsView_EigeneFelderBearbeiten {
            get {
                return ResourceManager.GetString("ScriptSettingsView_EigeneFelderBearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript exportieren ähnelt.
        /// </summary>
        public static string ScriptSettingsView_ExportScript {
            get {
                return ResourceManager.GetString("ScriptSettingsView_ExportScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemein ähnelt.
        /// </summary>
        public static string ScriptSettingsView_General {
            get {
                return ResourceManager.GetString("ScriptSettingsView_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript importieren ähnelt.
        /// </summary>
        public static string ScriptSettingsView_ImportScript {
            get {
                return ResourceManager.GetString("ScriptSettingsView_ImportScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn Sie keinen Exit_Wert setzen, wird das Skript immer als erfolgreich bzw. nicht erfolgreich für eventuelle Maßnahmen eingestuft. ähnelt.
        /// </summary>
        public static string ScriptSettingsView_NoExitFoundWarning {
            get {
                return ResourceManager.GetString("ScriptSettingsView_NoExitFoundWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skriptparameter ähnelt.
        /// </summary>
        public static string ScriptSettingsView_Parameters {
            get {
                return ResourceManager.GetString("ScriptSettingsView_Parameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript speichern ähnelt.
        /// </summary>
        public static string ScriptSettingsView_SaveScript {
            get {
                return ResourceManager.GetString("ScriptSettingsView_SaveScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript ähnelt.
        /// </summary>
        public static string ScriptSettingsView_Script {
            get {
                return ResourceManager.GetString("ScriptSettingsView_Script", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skriptkategorie ähnelt.
        /// </summary>
        public static string ScriptSettingsView_ScriptCategory {
            get {
                return ResourceManager.GetString("ScriptSettingsView_ScriptCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript teilen ähnelt.
        /// </summary>
        public static string ScriptSettingsView_ShiftScript {
            get {
                return ResourceManager.GetString("ScriptSettingsView_ShiftScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktualisieren ähnelt.
        /// </summary>
        public static string ScriptSettingsView_Update {
            get {
                return ResourceManager.GetString("ScriptSettingsView_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie das Skript wirklich löschen? ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_DeleteScript_Wollen_Sie_das_Skript_wirklich_löschen_ {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_DeleteScript_Wollen_Sie_das_Skript_wirklich_löschen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie die Kategorie wirklich löschen? ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_DeleteScriptCategory_Wollen_Sie_die_Kategorie_wirklich_löschen_ {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_DeleteScriptCategory_Wollen_Sie_die_Kategorie_wirklich_löschen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieses Skript hat ein custom Kategorie Setting und benötigt ein spezielles Setting für den jeweiligen Host: ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_ImportRequiresCustomCategoryConfiguration {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_ImportRequiresCustomCategoryConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Skript konnte nicht importiert werden. ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_ImportScriptError {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_ImportScriptError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde noch kein Skript angelegt. Über Skript hinzufügen können Sie ein vorhandens Skript hinzufügen ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_NoScriptFoundError {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_NoScriptFoundError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exit Codes müssen unterschiedlich sein! ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_SaveScript_Exit_Codes_müssen_unterschiedlich_sein_ {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_SaveScript_Exit_Codes_müssen_unterschiedlich_sein_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Skript hat Parameter, Rückgabetypen, oder eine bestimmte Konfiguration der custom Kategorien, die beim Importieren übertragen werden.
        ///Bitte prüfen Sie diese custom Felder und setzen Sie sie auf Ihre Umgebung angepasste Werte (siehe Konfiguration). ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_ScriptImportWarning {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_ScriptImportWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript Einstellungen ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_ScriptSettingsViewModel_Skript_Einstellungen {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_ScriptSettingsViewModel_Skript_Einstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein Skript ausgewählt ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_ShowValidationErrors_KeinSkriptAusgewählt {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_ShowValidationErrors_KeinSkriptAusgewählt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parameter für Skript noch nicht vorhanden ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_ShowValidationErrors_ParameterNichtVorhanden {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_ShowValidationErrors_ParameterNichtVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht alle Parameter haben einen Wert ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_ShowValidationErrors_ParameterNichtZugewiesen {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_ShowValidationErrors_ParameterNichtZugewiesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht alle Rückgabeparameter haben einen Wert ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_ShowValidationErrors_RückgabeParameterNichtZugewiesen {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_ShowValidationErrors_RückgabeParameterNichtZugewiesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Name des Skripts darf nicht leer sein ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_ShowValidationErrors_SkriptNameDarfNichtLeerSein {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_ShowValidationErrors_SkriptNameDarfNichtLeerSein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktvierter Option werden alle Dateien unabhängig von ihrem Inhalt und ihrer Dateierweiterung nach Viren bzw. unerwünschten Programmen durchsucht. Der Filter wird nicht verwendet. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_AllFiles_OnMouseEnter_BeiAktivierterOptionWerdenAlleDateienUnabhängigVonIhremInhaltUndIhrerDateierweiterungNachVirenBzwUnerwünschtenProgrammenDurchsuchtDerFilterWirdNichtVerwendet {
            get {
                return ResourceManager.GetString("SearchTreeItemView_AllFiles_OnMouseEnter_BeiAktivierterOptionWerdenAlleDateienUnabhängigVonIhremInhaltUndIhrerDateierweiterungNachVirenBzwUnerwünschtenProgrammenDurchsuchtDerFilterWirdNichtVerwendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktvierter Option lässt sich die Suche nach Viren oder unerwünschten Programmen jederzeit mit der Schaltfläche &apos;Stopp&apos; im Fenster Luke Filewalker beenden. Haben Sie diese Einstellung deaktiviert, wird die Schaltfläche &apos;Stopp&apos; im Fenster Luke Filewalker grau unterlegt. Das vorzeitige Beenden eines Suchlauf ist so nicht möglich! Diese Einstellung ist standardmäßig aktiviert. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_AllowStoppingScanner_OnMouseEnter_BeiAktivierterOptionLässtSichDieSucheNachVirenOderUnerwünschtenProgrammenJederzeitMitDerSchaltflächeStoppImFensterLukeFilewalkerBeendenHabenSieDieseEinstellungDeaktiviertWirdDieSchaltflächeStoppImFensterLukeFilewalkerGrauUnterlegtDasVorzeitigeBeendenEinesSuchlaufsIstSoNichtMöglichDieseEinstellungIstStandardmäßigAktiviert {
            get {
                return ResourceManager.GetString("SearchTreeItemView_AllowStoppingScanner_OnMouseEnter_BeiAktivierterOptionLässtSichDieSucheNachVirenOderUnerwünschtenProgrammenJederzeitMitDerSchaltflächeStoppImFensterLukeFilewalkerBeendenHabenSieDieseEinstellungDeaktiviertWirdDieSchaltflächeStoppImFensterLukeFilewalkerGrauUnterlegtDasVorzeitigeBeendenEinesSuchlaufsIstSoNichtMöglichDieseEinstellungIstStandardmäßigAktiviert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgehende Emails durchsuchen (SMTP) ähnelt.
        /// </summary>
        public static string SearchTreeItemView_AusgehendeEmailsDurchsuchenSMTP {
            get {
                return ResourceManager.GetString("SearchTreeItemView_AusgehendeEmailsDurchsuchenSMTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateien und Pfade auf Netzlaufwerken ignorieren ähnelt.
        /// </summary>
        public static string SearchTreeItemView_DateienUndPfadeAufNetzlaufwerkenIgnorieren {
            get {
                return ResourceManager.GetString("SearchTreeItemView_DateienUndPfadeAufNetzlaufwerkenIgnorieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingehende Emails durchsuchen ähnelt.
        /// </summary>
        public static string SearchTreeItemView_EingehendeEmailsDurchsuchen {
            get {
                return ResourceManager.GetString("SearchTreeItemView_EingehendeEmailsDurchsuchen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mit Hilfe dieser Schaltfläche wird ein Dialogfenster aufgerufen, in dem alle Dateiendungen angezeigt werden, die bei einem Suchlauf im Modus &apos;Dateierweiterungsliste verwenden&apos; untersucht werden. Bei den Endungen sind Standardeinträge vorgegeben. Es lassen sich aber auch Einträge hinzufügen oder entfernen. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_FileExtensionsButton_OnMouseEnter_MitHilfeDieserSchaltflächeWirdEinDialogfensterAufgerufeInDemAlleDateiendungenAngezeigtWerdenDieBeiEinemSuchlaufImModusDateierweiterungslisteVerwendenUntersuchtWerdenBeiDenEndungenSindStandardeinträgeVorgegebenEsLassenSichAberAuchEinträgeHinzufügenOderEntfernen {
            get {
                return ResourceManager.GetString("SearchTreeItemView_FileExtensionsButton_OnMouseEnter_MitHilfeDieserSchaltflächeWirdEinDialogfensterAufgerufeInDemAlleDateiendungenAngezeigtWerdenDieBeiEinemSuchlaufImModusDateierweiterungslisteVerwendenUntersuchtWerdenBeiDenEndungenSindStandardeinträgeVorgegebenEsLassenSichAberAuchEinträgeHinzufügenOderEntfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option folgt der Systemscanner bei einer Suche allen symbolischen Verknüpfungen im Suchprofil oder ausgewählten Verzeichnis, um die verknüpften Dateien nach Viren und Malware zu durchsuchen. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_FollowSymbolicLinks_OnMouseEnter_BeiAktivierterOptionFolgtDerSystemScannerBeiEinerSucheAllenSymbolischenVerknüpfungenImSuchprofilOderAusgewähltenVerzeichnisUmDieVerknüpftenDateienNachVirenUndMalwareZuDurchsuchen {
            get {
                return ResourceManager.GetString("SearchTreeItemView_FollowSymbolicLinks_OnMouseEnter_BeiAktivierterOptionFolgtDerSystemScannerBeiEinerSucheAllenSymbolischenVerknüpfungenImSuchprofilOderAusgewähltenVerzeichnisUmDieVerknüpftenDateienNachVirenUndMalwareZuDurchsuchen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktvierter Option sind mit dem Computer verbundene Netzlaufwerke von der Direktsuche ausgenommen. Diese Option empfiehlt sich, wenn die Server oder andere Workstations selbst durch eine Antiviren-Software geschützt werden. Diese Option ist standardmäßig deaktiviert. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_IgnoreFiles_OnMouseEnter_BeiAktvierterOptionSindMitDemComputerVerbundeneNetzlaufwerkeVonDerDirektsucheAusgenommenDieseOptionEmpfiehltSichWennDieServerOderAndereWorkstationsSelbstDurchEineAntivierenSoftwareGeschütztWerdenDieseOptionIstStandardmäßigDeaktiviert {
            get {
                return ResourceManager.GetString("SearchTreeItemView_IgnoreFiles_OnMouseEnter_BeiAktvierterOptionSindMitDemComputerVerbundeneNetzlaufwerkeVonDerDirektsucheAusgenommenDieseOptionEmpfiehltSichWennDieServerOderAndereWorkstationsSelbstDurchEineAntivierenSoftwareGeschütztWerdenDieseOptionIstStandardmäßigDeaktiviert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktvierter Option ignoriert die Direktsuche sog. &apos;Offline-Dateien&apos; bei einem Suchlauf komplett, d.h. diese Dateien werden nicht auf Viren und unerwünschte Programme geprüft. Offline-Dateien sind Dateien, die durch ein sog. Hierarchisches Speicher-Management-System (HSMS) physikalisch von der Festplatte, z.B. auf ein Band, ausgelagert wurden. Diese Einstellung ist standardmäßig aktiviert. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_IgnoreOfflineFiles_OnMouseEnter_BeiAktvierterOptionIgnoriertDieDirektsucheSogOfflineDateienBeiEinemSuchlaufKomplettDHDieseDateienWerdenNichtAufVirenUndUnerwünschteProgrammeGeprüftOfflineDateienSindDateienDieDurchEinSogHierarchischesSpeicherManagementSystemHSMSPhysikalischVonDerFestplatteAufZBEinBandAusgelagertWurdenDieseEinstellungIstStandardmäßigAktiviert {
            get {
                return ResourceManager.GetString("SearchTreeItemView_IgnoreOfflineFiles_OnMouseEnter_BeiAktvierterOptionIgnoriertDieDirektsucheSogOfflineDateienBeiEinemSuchlaufKomplettDHDieseDateienWerdenNichtAufVirenUndUnerwünschteProgrammeGeprüftOfflineDateienSindDateienDieDurchEinSogHierarchischesSpeicherManagementSystemHSMSPhysikalischVonDerFestplatteAufZBEinBandAusgelagertWurdenDieseEinstellungIstStandardmäßigAktiviert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IMAP-Konten überwachen ähnelt.
        /// </summary>
        public static string SearchTreeItemView_IMAPKontenÜberwachen {
            get {
                return ResourceManager.GetString("SearchTreeItemView_IMAPKontenÜberwachen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In diesem Feld geben Sie den Port ein, der vom Protokoll IMAP genutzt wird. Einzelne Ports in das Textfeld eingeben und mit &apos;Eingabe&apos; bestätigen. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_IMAPPorts_OnMouseEnter_InDiesemFeldGebenSieDenPortEinDerVomProtokollIMAPGenutztWirdEinzelnePortsInDasTextfeldEingebenUndMitEingabeBestätigen {
            get {
                return ResourceManager.GetString("SearchTreeItemView_IMAPPorts_OnMouseEnter_InDiesemFeldGebenSieDenPortEinDerVomProtokollIMAPGenutztWirdEinzelnePortsInDasTextfeldEingebenUndMitEingabeBestätigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option werden die IMAP-Konten an den angegebenen Ports überwacht. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_MonitorIMAP_OnMouseEnter_BeiAktivierterOptionWerdenDieIMAPKontenAnDenAngegebenenPortsÜberwacht {
            get {
                return ResourceManager.GetString("SearchTreeItemView_MonitorIMAP_OnMouseEnter_BeiAktivierterOptionWerdenDieIMAPKontenAnDenAngegebenenPortsÜberwacht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option werden die POP3-Konten an den angegebenen Ports überwacht. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_MonitorPOP3_OnMouseEnter_BeiAktivierterOptionWerdenDiePOP3KontenAnDenAngegebenenPortsÜberwacht {
            get {
                return ResourceManager.GetString("SearchTreeItemView_MonitorPOP3_OnMouseEnter_BeiAktivierterOptionWerdenDiePOP3KontenAnDenAngegebenenPortsÜberwacht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option wird die Prozessor-Kapazität bei einem Suchlauf des Systemscanners optimal ausgelastet! Aus Gründen der Performance erfolgt die Protokollierung beim optimierten Suchlauf höchstens auf einem Standard-Level. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_OptimizedScan_OnMouseEnter_BeiAktivierterOptionWirdDieProzessorKapazitätBeiEinemSuchlaufDesSystemScannersOptimalAusgelastetAusGründenDerPerformanceErfolgtDieProtokollierungBeimOptimiertenSuchlaufHöchstensAufEinemStandardLevel {
            get {
                return ResourceManager.GetString("SearchTreeItemView_OptimizedScan_OnMouseEnter_BeiAktivierterOptionWirdDieProzessorKapazitätBeiEinemSuchlaufDesSystemScannersOptimalAusgelastetAusGründenDerPerformanceErfolgtDieProtokollierungBeimOptimiertenSuchlaufHöchstensAufEinemStandardLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die POP3-Konten überwachen ähnelt.
        /// </summary>
        public static string SearchTreeItemView_POP3KontenÜberwachen {
            get {
                return ResourceManager.GetString("SearchTreeItemView_POP3KontenÜberwachen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In diesem Feld geben Sie den Port ein, der als Posteingang vom Protokoll POP3 genutzt wird. Einzelne Ports in das Textfeld eingeben und mit &apos;Eingabe&apos; bestätigen. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_POP3Ports_OnMouseEnter_InDiesemFeldGebenSieDenPortEinDerAlsPosteingangVomProtokollPOP3GenutztWirdEinzelnePortsInDasTextfeldEingebenUndMitEingabeBestätigen {
            get {
                return ResourceManager.GetString("SearchTreeItemView_POP3Ports_OnMouseEnter_InDiesemFeldGebenSieDenPortEinDerAlsPosteingangVomProtokollPOP3GenutztWirdEinzelnePortsInDasTextfeldEingebenUndMitEingabeBestätigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Registry durchsuchen ähnelt.
        /// </summary>
        public static string SearchTreeItemView_RegistryDurchsuchen {
            get {
                return ResourceManager.GetString("SearchTreeItemView_RegistryDurchsuchen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option prüft der Systemscanner die Bootsektoren der bei der Direktsuche gewählten Laufwerke. Diese Einstellung ist standardmäßig aktiviert. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_ScanBootSectors_OnMouseEnter_BeiAktivierterOptionPrüftDerSystemScannerDieBootsektorenDerBeiDerDirektsucheGewähltenLaufwerkeDieseEinstellungIstStandardmäßigAktiviert {
            get {
                return ResourceManager.GetString("SearchTreeItemView_ScanBootSectors_OnMouseEnter_BeiAktivierterOptionPrüftDerSystemScannerDieBootsektorenDerBeiDerDirektsucheGewähltenLaufwerkeDieseEinstellungIstStandardmäßigAktiviert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option werden eingehende Emails auf Viren und Malware geprüft. E-Mail-Schutz unterstützt die Protokolle POP3 und IMAP. Aktivieren Sie das Posteingangs-Konto, welches von Ihrem E-Mail-Client zum Empfang von E-Mails genutzt wird. Zur Überwachung durch den E-Mail-Schutz. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_ScanIncomingMails_OnMouseEnter_BeiAktivierterOptionWerdenEingehendeEmailsAufVirenUndMalwareGeprüftEmailSChutzUnterstütztDieProtokollePOP3UndIMAPAktivierenSieDasPosteingangsKontoWelchesVonIhremEmailClientZumEmpfangVonEmailsGenutztWirdZurÜberwachungDurchDenEmailSchutz {
            get {
                return ResourceManager.GetString("SearchTreeItemView_ScanIncomingMails_OnMouseEnter_BeiAktivierterOptionWerdenEingehendeEmailsAufVirenUndMalwareGeprüftEmailSChutzUnterstütztDieProtokollePOP3UndIMAPAktivierenSieDasPosteingangsKontoWelchesVonIhremEmailClientZumEmpfangVonEmailsGenutztWirdZurÜberwachungDurchDenEmailSchutz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option prüft der Systemscanner die Masterbootsektoren der im System verwendeten Festplatte(n). ähnelt.
        /// </summary>
        public static string SearchTreeItemView_ScanMasterBootSectors_OnMouseEnter_BeiAktivierterOptionPrüftDerSystemScannerDieMasterbootsektorenDerImSystemVerwendetenFestplatteN {
            get {
                return ResourceManager.GetString("SearchTreeItemView_ScanMasterBootSectors_OnMouseEnter_BeiAktivierterOptionPrüftDerSystemScannerDieMasterbootsektorenDerImSystemVerwendetenFestplatteN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Systemscanner unterscheidet bei der Direktsuche drei Prioritätsstufen. Dies ist nur wirksam, wenn auf dem Computer mehrere Prozesse gleichzeitig ablaufen. Die Wahl wirkt sich auf die Suchgeschwindigkeit aus. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_ScannerPriority_OnMouseEnter_DerSystemScannerUnterscheidetBeiDerDirektsucheDreiPrioritätsstufenDiesIstNurWirksamWennAufDemComputerMehrereProzesseGleichzeitigAblaufenDieWahlWirktSichAufDieSuchgeschwindigkeitAus {
            get {
                return ResourceManager.GetString("SearchTreeItemView_ScannerPriority_OnMouseEnter_DerSystemScannerUnterscheidetBeiDerDirektsucheDreiPrioritätsstufenDiesIstNurWirksamWennAufDemComputerMehrereProzesseGleichzeitigAblaufenDieWahlWirktSichAufDieSuchgeschwindigkeitAus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option werden ausgehende Emails auf Viren und Malware geprüft. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_ScanOutgoingMails_OnMouseEnter_BeiAktivierterOptionWerdenAusgehendeEmailsAufVirenUndMalwareGeprüft {
            get {
                return ResourceManager.GetString("SearchTreeItemView_ScanOutgoingMails_OnMouseEnter_BeiAktivierterOptionWerdenAusgehendeEmailsAufVirenUndMalwareGeprüft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktvierter Option wird bei einem Suchalufdie Registry nach Verweisen auf Schadsoftware durchsucht. Diese Option ändert nur die Einstellung der von Ihnen selbst erstellter Profile. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_ScanRegistry_OnMouseEnter_BeiAktvierterOptionWirdBeiEinemSuchalufDieRegistryNachVerweisenAufSchadsoftwareDurchsuchtDieseOptionÄndertNurDieEinstellungDerVonIhnenSelbstErstelltenProfile {
            get {
                return ResourceManager.GetString("SearchTreeItemView_ScanRegistry_OnMouseEnter_BeiAktvierterOptionWirdBeiEinemSuchalufDieRegistryNachVerweisenAufSchadsoftwareDurchsuchtDieseOptionÄndertNurDieEinstellungDerVonIhnenSelbstErstelltenProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktvierter Option prüft der Systemscanner bei einem &quot;Suchstart&quot; in einem SOG &quot;Schnellverfahren&quot; das Windows-Systemverzeichnis auf aktive Rootkits. Dieses Verfahren prüft Ihren Rechner nicht so umfassend auf aktive Rootkits, wie das Suchprofil &quot;Suche nach Rootkits&quot;, ist jedoch in der Ausführung bedeutend schneller. Diese Option ändert nur die Einstellungen der von Ihnen selbst erstellten Profile. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_SearchForRootkits_OnMouseEnter_BeiAktvierterOptionPrüftDerSystemScannerBeiEinemSuchstartInEinemSogSchnellverfahrenDasWindowsSystemverzeichnisAufAktiveRootkitsDiesesVerfahrenPrüftIhrenRechnerNichtSoUmfassendAufAktiveRootkitsWieDasSuchprofilSucheNachRootkitsIstJedochInDerAusführungBedeutendSchnellerDieseOptionÄndertNurDieEinstellungenDerVonIhnenSelbstErstelltenProfile {
            get {
                return ResourceManager.GetString("SearchTreeItemView_SearchForRootkits_OnMouseEnter_BeiAktvierterOptionPrüftDerSystemScannerBeiEinemSuchstartInEinemSogSchnellverfahrenDasWindowsSystemverzeichnisAufAktiveRootkitsDiesesVerfahrenPrüftIhrenRechnerNichtSoUmfassendAufAktiveRootkitsWieDasSuchprofilSucheNachRootkitsIstJedochInDerAusführungBedeutendSchnellerDieseOptionÄndertNurDieEinstellungenDerVonIhnenSelbstErstelltenProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Schaltfläche setzt die angegebenen Ports auf den Standard-Port von IMAP zurück. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_SetIMAPDefault_OnMouseEnter_DieSchaltflächeSetztDieAngegebenenPortsAufDenStandardPortVonIMAPZurück {
            get {
                return ResourceManager.GetString("SearchTreeItemView_SetIMAPDefault_OnMouseEnter_DieSchaltflächeSetztDieAngegebenenPortsAufDenStandardPortVonIMAPZurück", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Schaltfläche setzt die angegebenen Ports auf den Standard-Port von POP3 zurück. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_SetPOP3Default_OnMouseEnter_DieSchaltflächeSetztDieAngegebenenPortsAufDenStandardPortVonPOP3Zurück {
            get {
                return ResourceManager.GetString("SearchTreeItemView_SetPOP3Default_OnMouseEnter_DieSchaltflächeSetztDieAngegebenenPortsAufDenStandardPortVonPOP3Zurück", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Schaltfläche setzt die angegebenen Ports auf den Standard-Port von SMTP zurück. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_SetSMTPDefault_OnMouseEnter_DieSchaltflächeSetztDieAngegebenenPortsAufDenStandardPortVonSMTPZurück {
            get {
                return ResourceManager.GetString("SearchTreeItemView_SetSMTPDefault_OnMouseEnter_DieSchaltflächeSetztDieAngegebenenPortsAufDenStandardPortVonSMTPZurück", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In diesem Feld geben Sie den Port ein, der als Postausgang vom Protokoll SMTP genutzt wird. Einzelne Ports in das Textfeld eingeben und mit &apos;Eingabe&apos; bestätigen. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_SMTPPorts_OnMouseEnter_InDiesemFeldGebenSieDenPortEinDerAlsPostausgangVomProtokollSMTPGenutztWirdEinzelnePortsInDasTextfeldEingebenUndMitEingabeBestätigen {
            get {
                return ResourceManager.GetString("SearchTreeItemView_SMTPPorts_OnMouseEnter_InDiesemFeldGebenSieDenPortEinDerAlsPostausgangVomProtokollSMTPGenutztWirdEinzelnePortsInDasTextfeldEingebenUndMitEingabeBestätigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche ähnelt.
        /// </summary>
        public static string SearchTreeItemView_Suche {
            get {
                return ResourceManager.GetString("SearchTreeItemView_Suche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die überwachte Ports ähnelt.
        /// </summary>
        public static string SearchTreeItemView_ÜberwachtePorts {
            get {
                return ResourceManager.GetString("SearchTreeItemView_ÜberwachtePorts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option werden IFrames auf angeforderten Webseiten nach bestimmten Kriterien geprüft. Sind auf einer angeforderten Webseite verdächtige IFrames vorhanden, wird das IFrame blockiert. Im Fensert des IFrames wird eine Fehlermeldung angezeigt. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_UIElement_OnMouseEnter_BeiAktivierterOptionWerdenIFramesAufAngefordertenWebseitenNachtBestimmtenKriterienGeprüftSindAufEinerAngefordertenWebseiteVerdächtigeIFramesVorhandenWirdDasIFrameBlockiertImFenserDesIFramesWirdEineFehlermeldungAngezeigt {
            get {
                return ResourceManager.GetString("SearchTreeItemView_UIElement_OnMouseEnter_BeiAktivierterOptionWerdenIFramesAufAngefordertenWebseitenNachtBestimmtenKriterienGeprüftSindAufEinerAngefordertenWebseiteVerdächtigeIFramesVorhandenWirdDasIFrameBlockiertImFenserDesIFramesWirdEineFehlermeldungAngezeigt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option werden nur Dateien mit einer vorgegebenen Endung durchsucht! Voreingestellt sind alle Dateitypen, die Viren und unerwünschte Programme enthalten können. Die Liste lässit sich über die Schaltfläche &quot;Dateierweiterungen&quot; manuell editieren. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_UseFileExtensionList_OnMouseEnter_BeiAktivierterOptionWerdenNurDateienMitEinerVorgegebenenEndungDurchsuchtVoreingestelltSindAlleDateitypenDieVirenUndUnerwünschteProgrammeEnthaltenKönnenDieListeLässitSichÜberDieSchaltflächeDateierweiterungenManuellEditieren {
            get {
                return ResourceManager.GetString("SearchTreeItemView_UseFileExtensionList_OnMouseEnter_BeiAktivierterOptionWerdenNurDateienMitEinerVorgegebenenEndungDurchsuchtVoreingestelltSindAlleDateitypenDieVirenUndUnerwünschteProgrammeEnthaltenKönnenDieListeLässitSichÜberDieSchaltflächeDateierweiterungenManuellEditieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option wird die Auswahl der zu prüfenden Dateien vollautomatisch vom Programm übernommen. D.h. Ihr Aviraprodukt entscheidet anhand des Inhalts einer Datei, ob diese auf Viren und unerwünschte Programme geprüft werden soll oder nicht. ähnelt.
        /// </summary>
        public static string SearchTreeItemView_UseSmartExtensions_OnMouseEnter_BeiAktivierterOptionWirdDieAuswahlDerZuPrüfendenDateienVollautomatischVomProgrammÜbernommenDHIhrDalrotiaProduktEntscheidetAnhandDesInhaltsEinerDateiObDieseAufVirenUndUnerwünschteProgrammeGeprüftWerdenSollOderNicht {
            get {
                return ResourceManager.GetString("SearchTreeItemView_UseSmartExtensions_OnMouseEnter_BeiAktivierterOptionWirdDieAuswahlDerZuPrüfendenDateienVollautomatischVomProgrammÜbernommenDHIhrDalrotiaProduktEntscheidetAnhandDesInhaltsEinerDateiObDieseAufVirenUndUnerwünschteProgrammeGeprüftWerdenSollOderNicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verdächtige IFrames blockieren ähnelt.
        /// </summary>
        public static string SearchTreeItemView_VerdächtigeIFramesBlockieren {
            get {
                return ResourceManager.GetString("SearchTreeItemView_VerdächtigeIFramesBlockieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Name des VPN-Servers ähnelt.
        /// </summary>
        public static string SecurePointCheckEditViewModel_CanSave_Der_Name_des_VPN_Servers {
            get {
                return ResourceManager.GetString("SecurePointCheckEditViewModel_CanSave_Der_Name_des_VPN_Servers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es muss eine IP-Adresse angegeben werden. ähnelt.
        /// </summary>
        public static string SecurePointCheckEditViewModel_CanSave_Es_muss_eine_IP_Adresse_angegeben_werden_ {
            get {
                return ResourceManager.GetString("SecurePointCheckEditViewModel_CanSave_Es_muss_eine_IP_Adresse_angegeben_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Securepoint Check ähnelt.
        /// </summary>
        public static string SecurePointCheckEditViewModel_CheckName_Securepoint_Check {
            get {
                return ResourceManager.GetString("SecurePointCheckEditViewModel_CheckName_Securepoint_Check", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SecurePoint - Check Details ähnelt.
        /// </summary>
        public static string SecurePointCheckOutputResultDetailsViewModel_SecurePointCheckOutputResultDetailsViewModel_SecurePoint_Check_Details {
            get {
                return ResourceManager.GetString("SecurePointCheckOutputResultDetailsViewModel_SecurePointCheckOutputResultDetailsViewModel" +
                        "_SecurePoint_Check_Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CPU-Last ähnelt.
        /// </summary>
        public static string SecurePointDetails_CPULoad {
            get {
                return ResourceManager.GetString("SecurePointDetails_CPULoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzter Cloud-Backup ähnelt.
        /// </summary>
        public static string SecurePointDetails_LastCloudBackup {
            get {
                return ResourceManager.GetString("SecurePointDetails_LastCloudBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RAM-Last ähnelt.
        /// </summary>
        public static string SecurePointDetails_MemoryLoad {
            get {
                return ResourceManager.GetString("SecurePointDetails_MemoryLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Restgültigkeitstage d. Lizenz ähnelt.
        /// </summary>
        public static string SecurePointDetails_RemainingLicenseDays {
            get {
                return ResourceManager.GetString("SecurePointDetails_RemainingLicenseDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antivirenstatus Workstations ähnelt.
        /// </summary>
        public static string SecurityDashboardView_AntivirenstatusWorkstations {
            get {
                return ResourceManager.GetString("SecurityDashboardView_AntivirenstatusWorkstations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CVEs ähnelt.
        /// </summary>
        public static string SecurityDashboardView_CVEs {
            get {
                return ResourceManager.GetString("SecurityDashboardView_CVEs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine CVEs vorhanden ähnelt.
        /// </summary>
        public static string SecurityDashboardView_KeineCVEs {
            get {
                return ResourceManager.GetString("SecurityDashboardView_KeineCVEs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine veralteten Nutzer gefunden ähnelt.
        /// </summary>
        public static string SecurityDashboardView_KeineNutzer {
            get {
                return ResourceManager.GetString("SecurityDashboardView_KeineNutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Patches vorhanden ähnelt.
        /// </summary>
        public static string SecurityDashboardView_KeinePatches {
            get {
                return ResourceManager.GetString("SecurityDashboardView_KeinePatches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offene Patches ähnelt.
        /// </summary>
        public static string SecurityDashboardView_OffenePatches {
            get {
                return ResourceManager.GetString("SecurityDashboardView_OffenePatches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Veraltete Algorithmen erkannt ähnelt.
        /// </summary>
        public static string SecurityDashboardView_VeralteteADComputer {
            get {
                return ResourceManager.GetString("SecurityDashboardView_VeralteteADComputer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Veralteter Benutzer erkannt ähnelt.
        /// </summary>
        public static string SecurityDashboardView_VeralteteADUser {
            get {
                return ResourceManager.GetString("SecurityDashboardView_VeralteteADUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Active Directory Computer ist folgender Fehler aufgetreten: ähnelt.
        /// </summary>
        public static string SecurityDashboardViewModel_LoadAdComputers_BeimLadenDerActiveDirectoryComputerIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString("SecurityDashboardViewModel_LoadAdComputers_BeimLadenDerActiveDirectoryComputerIstFolgend" +
                        "erFehlerAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden Active Directory Benutzer ist folgender Fehler aufgetreten: ähnelt.
        /// </summary>
        public static string SecurityDashboardViewModel_LoadAdUsers_BeimLadenDerActiveDirectoryBenutzerIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString("SecurityDashboardViewModel_LoadAdUsers_BeimLadenDerActiveDirectoryBenutzerIstFolgenderFeh" +
                        "lerAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der installierten Antiviren Software ist folgender Fehler aufgetreten: ähnelt.
        /// </summary>
        public static string SecurityDashboardViewModel_LoadAntivirusInformations_BeimLadenDerInstalliertenAntivirensoftwareIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString("SecurityDashboardViewModel_LoadAntivirusInformations_BeimLadenDerInstalliertenAntiviren" +
                        "softwareIstFolgenderFehlerAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Geräte ist folgender Fehler aufgetreten: ähnelt.
        /// </summary>
        public static string SecurityDashboardViewModel_LoadDevicesState_BeimLadenDerGeräteIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString("SecurityDashboardViewModel_LoadDevicesState_BeimLadenDerGeräteIstFolgenderFehlerAufgetre" +
                        "ten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Security ähnelt.
        /// </summary>
        public static string SecurityDashboardViewModel_SecurityDashboardViewModel_Security {
            get {
                return ResourceManager.GetString("SecurityDashboardViewModel_SecurityDashboardViewModel_Security", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geschützt ähnelt.
        /// </summary>
        public static string SecurityDashboardViewModel_SetAntivirus_Geschützt {
            get {
                return ResourceManager.GetString("SecurityDashboardViewModel_SetAntivirus_Geschützt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungeschützt ähnelt.
        /// </summary>
        public static string SecurityDashboardViewModel_SetAntivirus_Ungeschützt {
            get {
                return ResourceManager.GetString("SecurityDashboardViewModel_SetAntivirus_Ungeschützt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Veraltete Software ähnelt.
        /// </summary>
        public static string SecurityDashboardViewModel_SetAntivirus_VeralteteSoftware {
            get {
                return ResourceManager.GetString("SecurityDashboardViewModel_SetAntivirus_VeralteteSoftware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sicherheitslücken ähnelt.
        /// </summary>
        public static string SecurityDashboardViewModel_SetOldCves_Sicherheitslücken {
            get {
                return ResourceManager.GetString("SecurityDashboardViewModel_SetOldCves_Sicherheitslücken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgende Seiten enthalten Hilfestellung für diese Probleme: ähnelt.
        /// </summary>
        public static string SecurityIssueInformationView_FolgendeSeitenEnthaltenHilfestellungFürDieseProbleme {
            get {
                return ResourceManager.GetString("SecurityIssueInformationView_FolgendeSeitenEnthaltenHilfestellungFürDieseProbleme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Im Standard Browser öffnen ähnelt.
        /// </summary>
        public static string SecurityIssueInformationView_ImStandardBrowserÖffnen {
            get {
                return ResourceManager.GetString("SecurityIssueInformationView_ImStandardBrowserÖffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ergebnis der Sicherheitsanalyse ähnelt.
        /// </summary>
        public static string SecurityIssueInformationViewModel_Initialize_ErgebnisDerSicherheitsanalyse {
            get {
                return ResourceManager.GetString("SecurityIssueInformationViewModel_Initialize_ErgebnisDerSicherheitsanalyse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lösungsvorschläge ähnelt.
        /// </summary>
        public static string SecurityIssueInformationViewModel_SecurityIssueInformationViewModel_Lösungsvorschläge {
            get {
                return ResourceManager.GetString("SecurityIssueInformationViewModel_SecurityIssueInformationViewModel_Lösungsvorschläge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Löschen der MatchedCve ist ein Fehler aufgetreten ähnelt.
        /// </summary>
        public static string SecurityIssueSoftware_DeleteMatchedCve_BeimLöschenDerMatchedCveIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString("SecurityIssueSoftware_DeleteMatchedCve_BeimLöschenDerMatchedCveIstEinFehlerAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der MatchedCves ist ein Fehler aufgetreten ähnelt.
        /// </summary>
        public static string SecurityIssueSoftware_LoadByCveNumber_BeimLadenDerMatchedCvesIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString("SecurityIssueSoftware_LoadByCveNumber_BeimLadenDerMatchedCvesIstEinFehlerAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speicher der MatchedCves ist ein Fehler aufgetreten ähnelt.
        /// </summary>
        public static string SecurityIssueSoftware_SaveMatchedCve_BeimSpeicherDerMatchedCvesIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString("SecurityIssueSoftware_SaveMatchedCve_BeimSpeicherDerMatchedCvesIstEinFehlerAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 32 Bit-Systeme ähnelt.
        /// </summary>
        public static string SecurityIssuesView_32BitSysteme {
            get {
                return ResourceManager.GetString("SecurityIssuesView_32BitSysteme", resourceCulture);
            }
        }
    }
}
