/*
 * Bindable header text. It raises PropertyChanged only when the value actually changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DocuBoard.WPF.Annotations;

namespace DocuBoard.WPF.Views.DataExplorer.DynamicGridView
{
    public class DynamicHeader : INotifyPropertyChanged
    {
        private string _header;

        public string Header
        {
            get => _header;

            set
            {
                // Ordinal string equality; setting the same text, or null twice, raises no event.
                if (value == _header)
                {
                    return;
                }

                _header = value;
                OnPropertyChanged();
            }
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName supplies "Header" when called from the setter; with no subscribers
            // nothing happens.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

    }
}
