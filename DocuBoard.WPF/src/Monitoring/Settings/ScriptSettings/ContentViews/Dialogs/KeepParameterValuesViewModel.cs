/*
 * Dialog view model letting the user choose, per parameter comparison, between keeping the old
 * value and taking the new one. Initialize swaps in the caller's collection. Keep-all and
 * update-all flip UseNewValue across the entries; their enable checks look for entries that would
 * still change. Ok and Cancel close with true or false, and the choices stay on the
 * ParameterComparison objects the caller passed in.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.ContentViews.Dialogs
{
    /// <summary>
    /// Dialog that allows the user to decide which parameters keep their old values vs update to new defaults
    /// </summary>
    public sealed class KeepParameterValuesViewModel : Screen
    {
        /// <summary>
        /// Starts empty so the commands and HasComparisons work before Initialize.
        /// </summary>
        private ObservableCollection<ParameterComparison> _parameterComparisons;

        public KeepParameterValuesViewModel()
        {
            DisplayName = LocalizedStrings.KeepParameterValuesViewModel_Title;
            _parameterComparisons = new ObservableCollection<ParameterComparison>();
            InitCommands();
        }

        private void InitCommands()
        {
            KeepAllCommand = new DelegateCommand(KeepAll, CanKeepAll);
            UpdateAllCommand = new DelegateCommand(UpdateAll, CanUpdateAll);
            OkCommand = new AsyncCommand(Ok);
            CancelCommand = new AsyncCommand(Cancel);
        }

        public void Initialize(ObservableCollection<ParameterComparison> comparisons)
        {
            // Stored as given, so choices made in the dialog land on the caller's objects.
            _parameterComparisons = comparisons;
            NotifyOfPropertyChange(nameof(ParameterComparisons));
        }

        private bool CanKeepAll()
        {
            // Incompatible entries are ignored because they cannot be switched to the old value.
            // Example: one compatible entry using the new value enables the command.
            return _parameterComparisons != null && _parameterComparisons.Any(x => x.UseNewValue && !x.IsTypeChangeIncompatible);
        }

        private void KeepAll()
        {
            foreach (var comparison in _parameterComparisons)
            {
                // UseNewValue refuses false for these entries, so they are skipped explicitly.
                if (comparison.IsTypeChangeIncompatible)
                {
                    continue;
                }

                comparison.UseNewValue = false;
            }
        }

        private bool CanUpdateAll()
        {
            // Enabled while any entry still keeps its old value.
            return _parameterComparisons != null && _parameterComparisons.Any(x => !x.UseNewValue);
        }

        private void UpdateAll()
        {
            foreach (var comparison in _parameterComparisons)
            {
                // Setting true is always accepted, including for incompatible entries.
                comparison.UseNewValue = true;
            }
        }

        private async Task Ok()
        {
            // A true result tells the caller to apply the choices; Cancel closes with false.
            await TryCloseAsync(true);
        }

        private async Task Cancel()
        {
            await TryCloseAsync(false);
        }

        public ObservableCollection<ParameterComparison> ParameterComparisons => _parameterComparisons;

        public bool HasComparisons => _parameterComparisons != null && _parameterComparisons.Any();

        public ICommand KeepAllCommand { get; private set; }
        public ICommand UpdateAllCommand { get; private set; }
        public ICommand OkCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
    }
}
