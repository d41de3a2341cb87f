using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Host.Messages;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager;

namespace Bradefen.Controls.PasswordManager
{
    /// <summary>
    /// Manages the password manager guidelines (which employees hold which rights) and the
    /// customers excluded from them.
    /// </summary>
    public class GuidelineManagementViewModel : ViewModelBase
    {
        private readonly IPasswordManagerConnector _passwordManagerConnector;
        private readonly IPasswordManagerDialogs _passwordManagerDialogs;
        private PasswordManagerGuidelineDTO _selectedGuideline;
        private int? _selectedEmployeeI3D;
        private PasswordManagerGuidelineExcludedCustomerDTO _selectedExcludedCustomer;

        public ObservableCollection<PasswordManagerGuidelineDTO> Guidelines { get; } = new ObservableCollection<PasswordManagerGuidelineDTO>();

        public ObservableCollection<PasswordManagerGuidelineExcludedCustomerDTO> ExcludedCustomers { get; } = new ObservableCollection<PasswordManagerGuidelineExcludedCustomerDTO>();

        public PasswordManagerGuidelineDTO SelectedGuideline
        {
            get => _selectedGuideline;
            set => SetProperty(ref _selectedGuideline, value, nameof(SelectedGuideline));
        }

        public int? SelectedEmployeeI3D
        {
            get => _selectedEmployeeI3D;
            set => SetProperty(ref _selectedEmployeeI3D, value, nameof(SelectedEmployeeI3D));
        }

        public PasswordManagerGuidelineExcludedCustomerDTO SelectedExcludedCustomer
        {
            get => _selectedExcludedCustomer;
            set => SetProperty(ref _selectedExcludedCustomer, value, nameof(SelectedExcludedCustomer));
        }

        public ICommand SaveCommand { get; }
        public ICommand RemoveEmployeeCommand { get; }
        public ICommand RemoveCustomerCommand { get; }

        public GuidelineManagementViewModel(IPasswordManagerConnector passwordManagerConnector, IPasswordManagerDialogs passwordManagerDialogs)
        {
            _passwordManagerConnector = passwordManagerConnector;
            _passwordManagerDialogs = passwordManagerDialogs;
            SaveCommand = new AsyncCommand(SaveAsync);
            RemoveEmployeeCommand = new DelegateCommand(RemoveEmployee, () => SelectedGuideline != null && SelectedEmployeeI3D.HasValue);
            RemoveCustomerCommand = new AsyncCommand(RemoveCustomerAsync, () => SelectedExcludedCustomer != null);
            LoadAsync();
        }

        private async Task LoadAsync()
        {
            var guidelines = await _passwordManagerConnector.GetPasswordManagerGuidelines(new PasswordManagerGuidelineFilter());
            Guidelines.Clear();
            foreach (var guideline in guidelines.Result ?? Enumerable.Empty<PasswordManagerGuidelineDTO>())
                Guidelines.Add(guideline);
            SelectedGuideline = Guidelines.FirstOrDefault();

            var excludedCustomers = await _passwordManagerConnector.GetPasswordManagerGuidelineExcludedCustomers(new PasswordManagerGuidelineExcludedCustomersFilter());
            ExcludedCustomers.Clear();
            foreach (var excludedCustomer in excludedCustomers.Result ?? Enumerable.Empty<PasswordManagerGuidelineExcludedCustomerDTO>())
                ExcludedCustomers.Add(excludedCustomer);
        }

        private async Task SaveAsync()
        {
            foreach (var guideline in Guidelines)
            {
                var response = await _passwordManagerConnector.SavePasswordManagerGuideline(guideline);
                if (response.Status != StatusCode.OK)
                {
                    DXMessageBox.Show(response.Message, "Fehler beim Speichern");
                    return;
                }
            }

            await LoadAsync();
        }

        /// <summary>
        /// Takes the employee off the selected guideline; the change is stored on Save.
        /// </summary>
        private void RemoveEmployee()
        {
            SelectedGuideline.EmployeeI3Ds?.Remove(SelectedEmployeeI3D.Value);
            SelectedEmployeeI3D = null;
        }

        private async Task RemoveCustomerAsync()
        {
            var response = await _passwordManagerConnector.DeletePasswordManagerGuidelineExcludedCustomer(SelectedExcludedCustomer);
            if (response.Status != StatusCode.OK)
            {
                DXMessageBox.Show(response.Message, "Fehler beim Löschen");
                return;
            }

            ExcludedCustomers.Remove(SelectedExcludedCustomer);
            SelectedExcludedCustomer = null;
        }
    }
}
