/*
 * Backs an editor for an employee's monthly provision goals, with one YearViewModel per year. The
 * constructor turns the supplied (year, goals) pairs into Years, ordered by year, makes sure at
 * least one year exists and picks the year to show first. Any addition, removal or item property
 * change in Years sets HasChanges, which gates SaveAndCloseCommand. Nothing is saved here:
 * RequestClose carries true after save-and-close and false after cancel, and the owner reads the
 * goals from Years.
 */
using Bradefen.Controls.EmployeeManagement.Interfaces;
using Bradefen.Core;
using Bradefen.Core.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Bradefen.Controls.EmployeeManagement.ProvisionEmployeeGoals
{
    public class ProvisionEmployeeGoalsViewModel : BradefenBindableBase
    {
        private readonly IEmployeeManagementDialogs _employeeManagementDialogs;
        private readonly CultureInfo _currencyCulture;
        private readonly string _employeeName;

        public bool UseNewProvisionSchemas { get; }

        public BradefenObservableCollection<YearViewModel> Years { get; }
        public YearViewModel SelectedYear
        {
            get => GetProperty<YearViewModel?>(() => SelectedYear);
            set => SetProperty(value);
        }

        public bool HasChanges
        {
            get => GetProperty(() => HasChanges);
            set => SetProperty(value);
        }

        /// <summary>
        /// The argument is true when raised from SaveAndClose and false when raised from Cancel.
        /// With no subscriber, neither command closes anything.
        /// </summary>
        public event EventHandler<bool>? RequestClose;

        public DelegateCommand SaveAndCloseCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public AsyncCommand AddYearCommand { get; }

        public ProvisionEmployeeGoalsViewModel(IEmployeeManagementDialogs employeeManagementDialogs, CultureInfo currencyCulture, string employeeName, bool useNewProvisionSchemas, IEnumerable<(int Year, List<ReceiptProvisionEmployeeGoalDTO>? Goals)> allGoals)
        {
            Guard.NotNull(employeeManagementDialogs, nameof(employeeManagementDialogs));
            Guard.NotNull(allGoals, nameof(allGoals));
            Guard.NotNull(employeeName, nameof(employeeName));
            Guard.NotNull(currencyCulture, nameof(currencyCulture));

            _employeeManagementDialogs = employeeManagementDialogs;
            _currencyCulture = currencyCulture;
            _employeeName = employeeName;

            UseNewProvisionSchemas = useNewProvisionSchemas;

            // Sorted ascending by Year, so Years.Last() below is the latest year. A null Goals
            // list becomes a year with every month empty.
            Years = new BradefenObservableCollection<YearViewModel>(allGoals.OrderBy(f => f.Year).Select((f) => new YearViewModel(_currencyCulture, _employeeName, f.Year, f.Goals)));
            // These handlers only ever set HasChanges to true, and nothing in this class sets it
            // back to false.
            Years.ItemAdded += (s, e) => HasChanges = true;
            Years.ItemRemoved += (s, e) => HasChanges = true;
            Years.ItemPropertyChanged += (s, e) => HasChanges = true;

            // Makes sure Years is never empty, so Last() on the next step cannot throw. The
            // fallback year is the current calendar year.
            if (Years.Count == 0)
            {
                Years.Add(new YearViewModel(_currencyCulture, _employeeName, DateTime.Today.Year));
            }

            // Prefers the current year and otherwise takes the highest one. For example, years
            // 2021 and 2022 loaded in 2024 select 2022.
            SelectedYear = Years.FirstOrDefault(f => f.Year == DateTime.Today.Year) ?? Years.Last();

            SaveAndCloseCommand = new(SaveAndClose, CanSaveAndClose);
            CancelCommand = new(Cancel);
            AddYearCommand = new(AddYear);
        }

        private bool CanSaveAndClose()
        {
            return HasChanges;
        }

        private void SaveAndClose()
        {
            if (!CanSaveAndClose())
            {
                return;
            }

            RequestClose?.Invoke(this, true);
        }

        private void Cancel()
        {
            if (HasChanges)
            {
                // When the dialog result equals 1, the method returns and the editor stays open.
                // Any other result falls through to RequestClose with false.
                bool shouldKeep = _employeeManagementDialogs.ShowMessageBox("Ausstehende Änderungen", "Sollen die ausstehenden Änderungen wirklich verworfen werden?", MessageBoxButton.YesNo) == 1;
                if (shouldKeep)
                {
                    return;
                }
            }

            RequestClose?.Invoke(this, false);
        }

        private async Task AddYear()
        {
            int defaultYear = GetNextAvailableYear();
            var result = await _employeeManagementDialogs.ShowYearInputDialog(defaultYear);
            // Adds a year only when Result is true and InputtedYear holds an int, so a null year
            // or a cancelled dialog adds nothing. The new year is selected at once.
            if (result is { Result: true, InputtedYear: int year })
            {
                var yearViewModel = new YearViewModel(_currencyCulture, _employeeName, year);
                Years.Add(yearViewModel);
                SelectedYear = yearViewModel;
            }
        }

        private int GetNextAvailableYear()
        {
            // Counts up from the current year to the first year not in Years. For example, with
            // 2024 and 2025 present in 2024 it returns 2026.
            int currentYear = DateTime.Now.Year;
            while (Years.Any(f => f.Year == currentYear))
            {
                currentYear++;
            }
            return currentYear;
        }
    }
}
