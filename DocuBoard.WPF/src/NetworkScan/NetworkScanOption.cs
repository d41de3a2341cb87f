using Caliburn.Micro;

namespace DocuBoard.WPF.Views.NetworkScan
{
    /// <summary>
    /// One nmap switch the user can tick: its caption and the argument it adds to the run.
    /// </summary>
    public class NetworkScanOption : PropertyChangedBase
    {
        private bool _isChecked;

        public NetworkScanOption(string name, string argument)
        {
            Name = name;
            Argument = argument;
        }

        public string Name { get; }

        public string Argument { get; }

        public bool IsChecked
        {
            get => _isChecked;
            set => Set(ref _isChecked, value);
        }
    }
}
