/*
 * Builds a one-line localized summary of a scheduled antivirus scan for display. Convert fills a
 * three-slot format string with the scan days from GetWeekDays, the execution time and the scan
 * scope from GetAnalysisScope. The helpers only read the scan object and share no state, so the
 * converter can serve many bindings. Converting back throws, so it only suits one-way bindings.
 */
using DocuBoard.WPF.Resources;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using Bradefen.Interfaces.DocuBoard.AntiVirus;

namespace DocuBoard.WPF.Views.AntiVirManagment.Converter;

public class AntivirusPolicyScanToTextConverter : IValueConverter
{
    /// <summary>Converts a value. </summary>
    /// <remarks> hole die Prüfaufgabe und erstelle für diese einen Text, der beschreibt wann die Aufgabe ausgeführt und was üebr geprüft wird.
    /// Mo, Di, Mi, Do, Fr, Sa, So - zugehörige Uhrzeit
    ///                     um [UZ] Uhr                     (jeden Tag)
    ///                     jeden wochentag um [Uhrzeit]    (jeden Werktag)
    ///                     am Wochenende um [UZ] Uhr     (Am Wochenende
    ///                     Prüfy.y. umfang und Eigene laufwerke)</remarks>
    public object Convert(object value, Type targetType, object parameter,
        CultureInfo culture)
    {
        // Anything that is not an AssetManagementAntivirusPolicyScan, null included, gives an
        // empty string instead of a partial sentence.
        if (!(value is AssetManagementAntivirusPolicyScan policyScan)) return string.Empty;
        // A missing ExecutionTime is formatted from its type's default instead of failing; a time
        // of 7 h 5 min comes out as "07:05", the escaped colon being a literal separator.
        return string.Format(LocalizedStrings.AntivirusPolicyScanToTextConverter_Convert__0__um__1__Uhr____2_, 
            GetWeekDays(policyScan), policyScan.ExecutionTime.GetValueOrDefault().ToString("hh\\:mm"),
            GetAnalysisScope(policyScan));
    }

    private string GetWeekDays(AssetManagementAntivirusPolicyScan scan)
    {
        // The three shorthand patterns must match exactly, so Monday–Friday plus Saturday falls
        // through to the explicit list rather than showing the weekday text.
        if (scan.Monday && scan.Tuesday && scan.Wednesday && scan.Thursday && scan.Friday && scan.Saturday && scan.Sunday) return LocalizedStrings.TimingSettingsTextConverter_GetWeekDays_jeden_Tag_;
        if (scan.Monday && scan.Tuesday && scan.Wednesday && scan.Thursday && scan.Friday && !scan.Saturday && !scan.Sunday) return LocalizedStrings.TimingSettingsTextConverter_GetWeekDays_wochentags_;
        if (!scan.Monday && !scan.Tuesday && !scan.Wednesday && !scan.Thursday && !scan.Friday && scan.Saturday && scan.Sunday) return LocalizedStrings.TimingSettingsTextConverter_GetWeekDays_am_Wochenende_;

        // Days are added in fixed Monday-to-Sunday order whatever order they were set in; Monday
        // and Wednesday give "<Mon>, <Wed> ".
        List<string> days = new List<string>();
        if (scan.Monday) days.Add(LocalizedStrings.PolicySettingsView_Montag);
        if (scan.Tuesday) days.Add(LocalizedStrings.PolicySettingsView_Dienstag);
        if (scan.Wednesday) days.Add(LocalizedStrings.PolicySettingsView_Mittwoch);
        if (scan.Thursday) days.Add(LocalizedStrings.PolicySettingsView_Donnerstag);
        if (scan.Friday) days.Add(LocalizedStrings.PolicySettingsView_Freitag);
        if (scan.Saturday) days.Add(LocalizedStrings.PolicySettingsView_Samstag);
        if (scan.Sunday) days.Add(LocalizedStrings.PolicySettingsView_Sonntag);
        // The list form always ends in a space, and with no day set the result is a lone space.
        return string.Join(", ", days) + " ";
    }

    private string GetAnalysisScope(AssetManagementAntivirusPolicyScan scan)
    {
        // Only G DATA scans use AnalysisScope; for the other scan types the scope value is
        // ignored.
        if (scan.ScanType == AssetManagementAntivirusPolicyScanType.GData)
        {
            switch (scan.AnalysisScope)
            {
                case GDataScanAnalysisScope.ExternalDrives:
                    // ExternalDrives returns the resource named for selected directories, as the
                    // code maps it.
                    return LocalizedStrings.AntivirusPolicyScanToTextConverter_GetAnalysisScope_Ausgewählte_Verzeichnisse;
                case GDataScanAnalysisScope.AllDrives:
                    return LocalizedStrings.AntivirusPolicyScanToTextConverter_GetAnalysisScope_Lokale_Laufwerke;
                case GDataScanAnalysisScope.MemoryAndAutostart:
                    return LocalizedStrings.AntivirusPolicyScanToTextConverter_GetAnalysisScope_RAM_und_Autostart;
                default:
                    // An AnalysisScope value with no case here leaves the scope part of the
                    // sentence empty.
                    return string.Empty;
            }
        }
        else if (scan.ScanType == AssetManagementAntivirusPolicyScanType.SmartScan)
        {
            return LocalizedStrings.AntivirusPolicyScanToTextConverter_GetAnalysisScope_SmartScan;
        }
        else
        {
            // Every scan type other than GData and SmartScan, including any added later, is shown
            // as a quick scan.
            return LocalizedStrings.AntivirusPolicyScanToTextConverter_GetAnalysisScope_QuickScan;
        }
    }

    /// <summary>Converts a value. </summary>
    public object ConvertBack(object value, Type targetType, object parameter,
        CultureInfo culture)
    {
        // The summary cannot be parsed back into a scan, so reverse binding throws.
        throw new NotSupportedException();
    }
}
