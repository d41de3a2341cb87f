/*
 * Holds one script parameter together with the value entered for it. Value raises change
 * notification so a bound view updates, while Parameter does not.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models
{
    public class MonScriptParameterFillModel : PropertyChangedBase
    {
        private string _value;

        public MonScriptParameter Parameter { get; set; }

        public string Value
        {
            get { return _value; }
            set { Set(ref _value, value); }
        }
    }
}
