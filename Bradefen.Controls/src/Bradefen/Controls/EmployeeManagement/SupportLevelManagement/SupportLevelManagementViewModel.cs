/*
 * Loads support levels from the employee management connector into editable wrappers, lets the
 * user add, delete and rename them, and saves them together with changed employees. The
 * constructor starts LoadAsync, which fills SupportLevels and selects the first entry; the three
 * commands then work on SupportLevels, SelectedSupportLevel and Employees. Each
 * SupportLevelViewModel keeps the DTO it was built from and copies its edited values back into it
 * whenever SupportLevelDTO is read, so save and delete send the current edits. Every server step
 * runs inside a loading scope exposed through IViewModelWithLoading.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradefen.Controls.EmployeeManagement.Interfaces;
using Bradefen.Controls.Loading;
using Bradefen.Controls.Resources;
using Bradefen.Data.WebServices.Sales.Support;
using Bradefen.Interfaces.BL;
using DevExpress.Xpf.Core;
using DevExpress.Mvvm;
using System.Windows;
using DevExpress.Xpf.RichEdit;

namespace Bradefen.Controls.EmployeeManagement.SupportLevelManagement
{
    public class SupportLevelManagementViewModel : BindableBase, IViewModelWithLoading
    {
        private readonly IEmployeeManagementConnector _employeeManagementConnector;
        private readonly IEmployeeManagementDialogs _employeeManagementDialogs;

        private ObservableCollection<SupportLevelViewModel> _supportLevels;
        private ObservableCollection<EmployeeViewModel> _employees;
        private SupportLevelViewModel _selectedSupportLevel;

        public ICommand SaveCommand { get; }
        public ICommand RemoveSupportLevelCommand { get; }
        public ICommand NewSupportLevelCommand { get; }


        public ObservableCollection<SupportLevelViewModel> SupportLevels
        {
            get => _supportLevels;
            set => SetProperty(ref _supportLevels, value);
        }
        public ObservableCollection<EmployeeViewModel> Employees
        {
            get => _employees;
            set => SetProperty(ref _employees, value);
        }
        public SupportLevelViewModel SelectedSupportLevel
        {
            get => _selectedSupportLevel;
            set => SetProperty(ref _selectedSupportLevel, value);
        }

        /// <summary>
        /// The employees list is copied into a new observable collection, so later changes to the
        /// caller's list are not seen here; the employee view models themselves are shared, and
        /// their HasChanges flags decide what SaveAsync sends.
        /// </summary>
        public SupportLevelManagementViewModel(IEmployeeManagementConnector employeeManagementConnector, IEmployeeManagementDialogs employeeManagementDialogs, List<EmployeeViewModel> employees)
        {
            _employeeManagementConnector = employeeManagementConnector;
            _employeeManagementDialogs = employeeManagementDialogs;

            SupportLevels = new ObservableCollection<SupportLevelViewModel>();
            Employees = new ObservableCollection<EmployeeViewModel>(employees);

            SaveCommand = new AsyncCommand(SaveAsync);
            RemoveSupportLevelCommand = new AsyncCommand(RemoveSupportLevelAsync);
            NewSupportLevelCommand = new DelegateCommand(NewSupportLevel);

            // The task is not awaited, so the constructor returns with an empty SupportLevels list
            // that fills once the request completes.
            LoadAsync();
        }

        private async Task LoadAsync()
        {
            // The loading scope ends when the using block is left, whether it finishes normally or
            // through an exception.
            using (this.Loading(LocalizedStrings.SupportLevelManagementViewModel_LoadAsync_LadeDaten))
            {
                IList<SupportLevelDTO> supportLevelDTOs = await _employeeManagementConnector.GetSupportLevelsAsync().ThrowIfError();
                foreach (SupportLevelDTO supportLevelDTO in supportLevelDTOs)
                {
                    SupportLevels.Add(new SupportLevelViewModel(supportLevelDTO));
                }

                // Selects the first loaded level, or null when the server returns none.
                SelectedSupportLevel = SupportLevels.FirstOrDefault();
            }
        }

        private async Task SaveAsync()
        {
            using (this.Loading(LocalizedStrings.SupportLevelManagementViewModel_SaveAsync_SpeichereDaten))
            {
                // Levels are validated and saved one at a time in list order, and the first
                // problem ends the whole save. Example: with three levels where the third has a
                // blank caption, the first two are already stored when the message appears, and no
                // employee is saved.
                foreach (SupportLevelViewModel supportLevel in SupportLevels)
                {
                    // Captions made only of whitespace count as empty.
                    if (string.IsNullOrWhiteSpace(supportLevel.Caption))
                    {
                        _employeeManagementDialogs.ShowMessageBox(LocalizedStrings.SupportLevelManagementViewModel_SaveAsync_Achtung, LocalizedStrings.SupportLevelManagementViewModel_SaveAsync_DerNameDesSupportLevelsDarfNichtLeerSein, MessageBoxButton.OK);
                        return;
                    }

                    var result = await _employeeManagementConnector.SaveSupportLevelAsync(supportLevel.SupportLevelDTO);
                    // A failed server save also returns before any later level or employee is
                    // sent.
                    if (result.Status != ResultStatus.Success)
                    {
                        DXMessageBox.Show(result.Message, LocalizedStrings.SupportLevelManagementViewModel_RemoveSupportLevelAsync_Fehler);
                        return;
                    }

                    // An I3D of 0 marks a level created by NewSupportLevel that has not been
                    // stored yet; taking the id from the result means the next save sends that id
                    // instead of 0.
                    if (supportLevel.I3D == 0)
                    {
                        supportLevel.I3D = result.Data.I3D;
                        supportLevel.SupportLevelDTO.I3D = result.Data.I3D;
                    }
                }

                // Only employees flagged with HasChanges are sent, and a failure for one employee
                // is shown while the loop goes on with the rest.
                foreach (EmployeeViewModel employee in Employees.Where(employee => employee.HasChanges))
                {
                    var employeeResult = await _employeeManagementConnector.SaveOrUpdateEmployeeAsync(employee.EmployeeDTO);
                    if (employeeResult.Status != ResultStatus.Success)
                    {
                        DXMessageBox.Show(employeeResult.Message, LocalizedStrings.SupportLevelManagementViewModel_RemoveSupportLevelAsync_Fehler);
                    }
                }
            }
        }

        private async Task RemoveSupportLevelAsync()
        {
            // The question is asked before the loading scope opens and before the null check, so
            // it appears even when nothing is selected; the format argument puts a line break into
            // the text.
            MessageBoxResult confirmResult = DXMessageBox.Show(string.Format(LocalizedStrings.SupportLevelManagementViewModel_RemoveSupportLevelAsync_WollenSieDiesenSupportLevelWirklichLöschen0EsWerdenDabeiAlleZuordnungenDiesesSupportLevelsEntfernt, Environment.NewLine), LocalizedStrings.SupportLevelManagementViewModel_RemoveSupportLevelAsync_SupportLevelLöschen, MessageBoxButton.YesNo);

            if (confirmResult != MessageBoxResult.Yes)
            {
                return;
            }

            using (this.Loading(LocalizedStrings.SupportLevelManagementViewModel_RemoveSupportLevelAsync_SupportLevelWirdGelöscht))
            {
                if (SelectedSupportLevel == null)
                {
                    return;
                }

                Result result = await _employeeManagementConnector.DeleteSupportLevelAsync(SelectedSupportLevel.SupportLevelDTO);
                if (result.Status != ResultStatus.Success)
                {
                    DXMessageBox.Show(result.Message, LocalizedStrings.SupportLevelManagementViewModel_RemoveSupportLevelAsync_Fehler);
                    return;
                }

                // The local entry is removed only after the server reports success, so a failed
                // delete leaves the list unchanged.
                SupportLevels.Remove(SelectedSupportLevel);
            }
        }
        /// <summary>
        /// A new level gets the number after the highest existing one, or 1 for an empty list.
        /// Example: levels 1, 2 and 5 give 6. The entry has I3D 0 and exists only locally until
        /// SaveAsync stores it.
        /// </summary>
        private void NewSupportLevel()
        {
            SupportLevelViewModel newSupportLevel = new SupportLevelViewModel
            {
                Level = SupportLevels.Count == 0
                    ? 1
                    : SupportLevels.Max(supportLevelViewModel => supportLevelViewModel.Level) + 1
            };
            SupportLevels.Add(newSupportLevel);
            SelectedSupportLevel = newSupportLevel;
        }

        /// <summary>
        /// Kept in BindableBase's expression-based property storage, so changes raise notifications
        /// while the member is reachable only through the interface.
        /// </summary>
        bool IViewModelWithLoading.IsLoading
        {
            get => GetProperty(() => ((IViewModelWithLoading)this).IsLoading);
            set => SetProperty(() => ((IViewModelWithLoading)this).IsLoading, value);
        }

        string IViewModelWithLoading.LoadingMessage
        {
            get => GetProperty(() => ((IViewModelWithLoading)this).LoadingMessage);
            set => SetProperty(() => ((IViewModelWithLoading)this).LoadingMessage, value);
        }
    }

    /// <summary>
    /// Editable wrapper around one SupportLevelDTO; the bound properties hold the edits, and the
    /// wrapped DTO is updated only when SupportLevelDTO is read.
    /// </summary>
    public class SupportLevelViewModel : BindableBase
    {
        private readonly SupportLevelDTO _supportLevelDTO;

        private int _i3d;
        private int _level;
        private string _caption;
        private int _durationInMinutes;

        public SupportLevelDTO SupportLevelDTO
        {
            // Each read copies all four property values into the same wrapped DTO instance and
            // returns it, so callers get the current edits and the object passed to the
            // constructor changes too.
            get
            {
                _supportLevelDTO.I3D = I3D;
                _supportLevelDTO.Level = Level;
                _supportLevelDTO.Caption = Caption;
                _supportLevelDTO.DurationInMinutes = DurationInMinutes;

                return _supportLevelDTO;
            }
        }

        public int I3D
        {
            get => _i3d;
            set => SetProperty(ref _i3d, value);
        }
        public int Level
        {
            get => _level;
            set => SetProperty(ref _level, value);
        }
        public string Caption
        {
            get => _caption;
            set => SetProperty(ref _caption, value);
        }
        public int DurationInMinutes
        {
            get => _durationInMinutes;
            set => SetProperty(ref _durationInMinutes, value);
        }

        /// <summary>
        /// Starts from a fresh DTO and is used for levels that do not exist on the server yet.
        /// </summary>
        public SupportLevelViewModel() : this(new SupportLevelDTO()) { }
        /// <summary>
        /// The given DTO is kept as the object later returned by SupportLevelDTO, and its values
        /// seed the bound properties.
        /// </summary>
        public SupportLevelViewModel(SupportLevelDTO supportLevel)
        {
            _supportLevelDTO = supportLevel;

            I3D = supportLevel.I3D;
            Level = supportLevel.Level;
            Caption = supportLevel.Caption;
            DurationInMinutes = supportLevel.DurationInMinutes;
        }
    }
}
