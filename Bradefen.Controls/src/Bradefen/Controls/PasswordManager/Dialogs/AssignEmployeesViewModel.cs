/*
 * Backs a dialog for picking employees: the constructor takes the full employee list, builds an
 * "Alle" entry plus the sorted distinct initials of last names, and shows every employee at first.
 * Setting either SelectedFilterCharacter or SearchString re-runs Filter, which recomputes
 * FilteredEmployees from the full list using both criteria together. Cancel and Accept only raise
 * events, leaving the owner to close the dialog and read SelectedEmployees.
 */
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.EmployeeArea;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Bradefen.Controls.PasswordManager.Dialogs
{
    public class AssignEmployeesViewModel : ViewModelBase
    {
        /// <summary>
        /// Source list that filtering always starts from; Filter never changes it, so clearing a
        /// filter brings back every employee.
        /// </summary>
        private readonly ObservableCollection<EmployeeDTO> _employees;

        private ObservableCollection<EmployeeDTO> _selectedEmployees;
        private ObservableCollection<EmployeeDTO> _filteredEmployees;
        private ObservableCollection<string> _filterCharacters;
        private string _selectedFilterCharacter;
        private string _searchString;

        public ICommand CancelCommand { get; }
        public ICommand AcceptCommand { get; }

        /// <summary>
        /// Raised by CancelCommand and AcceptCommand with no payload; listeners must read the view
        /// model's own properties.
        /// </summary>
        public event EventHandler CancelDialog;
        public event EventHandler AcceptDialog;

        public ObservableCollection<EmployeeDTO> SelectedEmployees
        {
            get => _selectedEmployees;
            set
            {
                SetProperty(ref _selectedEmployees, value, nameof(SelectedEmployees));
            }
        }

        public ObservableCollection<EmployeeDTO> FilteredEmployees
        {
            get => _filteredEmployees;
            set
            {
                SetProperty(ref _filteredEmployees, value, nameof(FilteredEmployees));
            }
        }

        public ObservableCollection<string> FilterCharacters
        {
            get => _filterCharacters;
            set
            {
                SetProperty(ref _filterCharacters, value, nameof(FilterCharacters));
            }
        }

        public string SelectedFilterCharacter
        {
            get => _selectedFilterCharacter;
            set
            {
                SetProperty(ref _selectedFilterCharacter, value, nameof(SelectedFilterCharacter));
                // Runs after SetProperty so Filter sees the new value.
                Filter();
            }
        }

        public string SearchString
        {
            get => _searchString;
            set
            {
                SetProperty(ref _searchString, value, nameof(SearchString));
                Filter();
            }
        }

        public AssignEmployeesViewModel(ObservableCollection<EmployeeDTO> employees)
        {
            _employees = employees;

            // Shares the source instance until the first Filter call replaces it with a new
            // collection.
            FilteredEmployees = _employees;
            SelectedEmployees = new ObservableCollection<EmployeeDTO>();
            // Must exist before Load, which appends the initials after "Alle".
            FilterCharacters = new ObservableCollection<string> { "Alle" };

            CancelCommand = new DelegateCommand(Cancel);
            AcceptCommand = new DelegateCommand(Accept);

            Load();
        }

        private void Load()
        {
            var stringList = new List<string>();
            foreach (EmployeeDTO employee in _employees)
            {
                // A null employee or null LastName short-circuits the whole chain to null, so that
                // entry adds no initial.
                string firstCharacter = employee?.LastName?.FirstOrDefault().ToString().ToUpper();
                if (firstCharacter != null && !stringList.Contains(firstCharacter))
                {
                    stringList.Add(firstCharacter.ToUpper());
                }
            }

            // Example: last names "meyer", "Abel", "Müller" give "Alle", "A", "M".
            FilterCharacters.AddRange(stringList.OrderBy(s => s));
        }

        private void Filter()
        {
            // A null or "Alle" selection keeps everyone; otherwise the upper-cased first letter of
            // LastName must equal the selection, and blank or missing last names are excluded.
            var filterByCharacter = SelectedFilterCharacter?.Equals("Alle") ?? true ? _employees : _employees.Where(employeeDTO => !string.IsNullOrEmpty(employeeDTO?.LastName) && !string.IsNullOrWhiteSpace(employeeDTO.LastName[0].ToString()) && employeeDTO.LastName[0].ToString().ToUpper() == SelectedFilterCharacter).ToObservableCollection();
            // An empty or whitespace search matches everyone; otherwise FullName must contain it,
            // ignoring case.
            var filterBySearchString = _employees.Where(employee => string.IsNullOrWhiteSpace(SearchString) || !(employee?.FullName ?? string.Empty).IndexOf(SearchString, StringComparison.InvariantCultureIgnoreCase).Equals(-1)).ToObservableCollection();

            // Intersect keeps the letter-filtered order and drops duplicates.
            FilteredEmployees = filterByCharacter.Intersect(filterBySearchString).ToObservableCollection();
        }

        private void Cancel()
        {
            CancelDialog?.Invoke(this, EventArgs.Empty);
        }

        private void Accept()
        {
            AcceptDialog?.Invoke(this, EventArgs.Empty);
        }
    }
}
