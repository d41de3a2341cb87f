/*
 * Carries one event row for display: when it occurred, the device, its severity and message as
 * text, and a numeric ID.
 */
using System;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.EvenlogDashboard
{
    public class EventlogDashboardEvents
    {
        public DateTime DateTime { get; set; }

        public string DeviceName { get; set; }

        public string Severity { get; set; }

        public string Message { get; set; }

        public int Id { get; set; }
    }
}
