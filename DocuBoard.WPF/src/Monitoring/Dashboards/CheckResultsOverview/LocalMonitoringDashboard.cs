using System.Collections.Generic;
using DocuBoard.DataObjects.Entities;
using DocuBoard.DataObjects.Enums;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview
{
    /// <summary>
    /// A dashboard tab the user added: its header, kind, grid layout key and place among the added tabs.
    /// </summary>
    public class LocalMonitoringDashboard
    {
        public string Header { get; set; }

        public CheckResultsDashboardTab Tab { get; set; }

        public string LayoutKey { get; set; }

        public int Index { get; set; }
    }

    /// <summary>
    /// The added dashboard tabs, kept in the local information storage.
    /// </summary>
    public class LocalMonitoringDashboardCollection : ILocalInformation
    {
        public List<LocalMonitoringDashboard> LocalMonitoringDashboards { get; set; } = new List<LocalMonitoringDashboard>();
    }

    /// <summary>
    /// Layout key of the built-in dashboard tabs.
    /// </summary>
    public static class CheckResultDashboardTabs
    {
        public const string Default = "Default";
    }

    /// <summary>
    /// Device types the check results dashboard filters by.
    /// </summary>
    public static class MonitoringDeviceTypes
    {
        public const string Client = "Client";
        public const string VirtualServer = "VirtualServer";
        public const string PhysicalServer = "PhysicalServer";
        public const string Printer = "Printer";
        public const string Networkdevice = "Networkdevice";
        public const string Mobile = "Mobile";
        public const string Laptop = "Laptop";
        public const string Website = "Website";
        public const string Appliance = "Appliance";
    }
}
