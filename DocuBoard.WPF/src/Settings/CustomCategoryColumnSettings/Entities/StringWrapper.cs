/*
 * Wraps one editable string so each list entry can raise change notifications. Its setter notifies
 * on every assignment, even when the value is unchanged.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities
{
    public class StringWrapper : PropertyChangedBase
    {
        private string _value;

        public StringWrapper(string value)
        {
            Value = value;
        }
        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                NotifyOfPropertyChange(nameof(Value));
            }
        }
    }
}
