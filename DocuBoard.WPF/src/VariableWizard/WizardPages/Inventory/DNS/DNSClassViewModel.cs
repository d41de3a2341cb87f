/*
 * Bindable row for one DNS entry: a name and a check flag, both raising change notifications
 * through Caliburn's Set.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.DNS
{
    public class DNSClassViewModel : PropertyChangedBase
    {
        private bool _isChecked;
        private string _name;

        public bool IsChecked
        {
            get => _isChecked;
            set => Set(ref _isChecked, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }
    }
}
