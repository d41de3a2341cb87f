/*
 * Pairs a severity level with a count and a color for the dashboard grid. Severity and Amount
 * raise change notifications only when the value actually changes; Color does not notify at all.
 */
using Caliburn.Micro;
using Bradefen.Interfaces.Events;

namespace DocuBoard.WPF.Views.EvenlogDashboard
{
    public class EventlogDashboardGridSeverities : PropertyChangedBase
    {
        private int _amount;
        private AssetManagementEventSeverityType _severity;
        public AssetManagementEventSeverityType Severity
        {
            get => _severity;
            set
            {
                if (value == _severity) return;
                _severity = value;
                NotifyOfPropertyChange(beltetra.iid.bH());
            }
        }

        public int Amount
        {
            get => _amount;
            set
            {
                if (value == _amount) return;
                _amount = value;
                NotifyOfPropertyChange(beltetra.iid.Xb());
            } 
        }

        public string Color { get; set; }
    }
}
