/*
 * Row model for one DHCP server entry: a name plus a checked flag, each raising change
 * notification through Caliburn.Micro's Set when the value changes.
 */
using System.Windows;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.DHCP
{
    public class DHCPClassViewModel : PropertyChangedBase
    {
        private bool _isChecked;
        private string _name;

        public bool IsChecked
        {
            get { return _isChecked; }
            set { Set(ref _isChecked, value); }
        }

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }
    }
}
