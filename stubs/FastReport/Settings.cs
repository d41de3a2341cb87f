// Stand-in for the FastReport .NET settings the code sets (not served by any registry): the global Config with the
// designer's events, EnvironmentSettings, and the open/save event types of the designer. No designer exists here,
// so the events are kept but never raised by the stand-in itself.
using System;
using FastReport.Design;

namespace FastReport.Design
{
    public class OpenSaveDialogEventArgs : EventArgs
    {
        public OpenSaveDialogEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; set; }

        public bool Cancel { get; set; }
    }

    public delegate void OpenSaveDialogEventHandler(object sender, OpenSaveDialogEventArgs e);

    public class OpenSaveReportEventArgs : EventArgs
    {
        public OpenSaveReportEventArgs(Report report, string fileName)
        {
            Report = report;
            FileName = fileName;
        }

        public Report Report { get; }

        public string FileName { get; }
    }

    public delegate void OpenSaveReportEventHandler(object sender, OpenSaveReportEventArgs e);

    public class DesignerRestrictions
    {
        public bool DontLoadReport { get; set; }
    }

    public class DesignerSettings
    {
        public event OpenSaveDialogEventHandler CustomOpenDialog;

        public event OpenSaveDialogEventHandler CustomSaveDialog;

        public event OpenSaveReportEventHandler CustomSaveReport;

        public event EventHandler DesignerClosed;

        public DesignerRestrictions Restrictions { get; } = new DesignerRestrictions();

        public bool ShowInTaskbar { get; set; }
    }
}

namespace FastReport
{
    public class ReportSettings
    {
        public bool ShowProgress { get; set; } = true;
    }

    public class EnvironmentSettings
    {
        public DesignerSettings DesignerSettings => FastReport.Utils.Config.DesignerSettings;

        public ReportSettings ReportSettings => FastReport.Utils.Config.ReportSettings;

        public bool UseRibbonUI { get; set; }
    }
}

namespace FastReport.Utils
{
    public static class Config
    {
        public static bool WebMode { get; set; }

        public static DesignerSettings DesignerSettings { get; } = new DesignerSettings();

        public static ReportSettings ReportSettings { get; } = new ReportSettings();
    }
}
