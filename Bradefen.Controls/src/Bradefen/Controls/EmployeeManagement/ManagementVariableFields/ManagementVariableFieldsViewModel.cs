/*
 * Holds the show/hide state for ten employee variable fields, together with the employee and the
 * settings DTO they came from. The constructor copies each EmployeeVariableNIsActive flag into the
 * matching ShowVariableFieldNN property. It then derives ShowSettingsHint, which is true only when
 * none of the ten flags is set. All properties raise change notifications through
 * BindableBase.SetProperty. The flags and the hint are linked only inside the constructor, so
 * changing one flag later leaves the hint as it was.
 */
using TaldaLia.Bradefen.WebServices.Entities.Administration.Employees.EmployeeSettings;
using DevExpress.Mvvm;

namespace Bradefen.Controls.EmployeeManagement.ManagementVariableFields
{
    public class ManagementVariableFieldsViewModel : BindableBase
    {
        private EmployeeViewModel _employeeViewModel;
        /// <summary>
        /// Stores the same instance the constructor reads the flags from, so bindings can reach the
        /// variable definitions themselves.
        /// </summary>
        private EmployeeVariablesDTO _employeeVariables;
        /// <summary>
        /// Ten flags, one per variable slot: 01 to 10 here match EmployeeVariable1IsActive to
        /// EmployeeVariable10IsActive on the DTO.
        /// </summary>
        private bool _showVariableField01;
        private bool _showVariableField02;
        private bool _showVariableField03;
        private bool _showVariableField04;
        private bool _showVariableField05;
        private bool _showVariableField06;
        private bool _showVariableField07;
        private bool _showVariableField08;
        private bool _showVariableField09;
        private bool _showVariableField10;
        private bool _showSettingsHint;

        public EmployeeViewModel EmployeeViewModel
        {
            get => _employeeViewModel;
            set => SetProperty(ref _employeeViewModel, value);
        }

        public bool ShowVariableField01
        {
            get => _showVariableField01;
            set => SetProperty(ref _showVariableField01, value);
        }

        public bool ShowVariableField02
        {
            get => _showVariableField02;
            set => SetProperty(ref _showVariableField02, value);
        }

        public bool ShowVariableField03
        {
            get => _showVariableField03;
            set => SetProperty(ref _showVariableField03, value);
        }

        public bool ShowVariableField04
        {
            get => _showVariableField04;
            set => SetProperty(ref _showVariableField04, value);
        }

        public bool ShowVariableField05
        {
            get => _showVariableField05;
            set => SetProperty(ref _showVariableField05, value);
        }

        public bool ShowVariableField06
        {
            get => _showVariableField06;
            set => SetProperty(ref _showVariableField06, value);
        }

        public bool ShowVariableField07
        {
            get => _showVariableField07;
            set => SetProperty(ref _showVariableField07, value);
        }

        public bool ShowVariableField08
        {
            get => _showVariableField08;
            set => SetProperty(ref _showVariableField08, value);
        }

        public bool ShowVariableField09
        {
            get => _showVariableField09;
            set => SetProperty(ref _showVariableField09, value);
        }
        public bool ShowVariableField10
        {
            get => _showVariableField10;
            set => SetProperty(ref _showVariableField10, value);
        }

        public EmployeeVariablesDTO EmployeeVariables
        {
            get => _employeeVariables;
            set => SetProperty(ref _employeeVariables, value);
        }

        public bool ShowSettingsHint
        {
            get => _showSettingsHint;
            set => SetProperty(ref _showSettingsHint, value);
        }

        /// <summary>
        /// settings must not be null. It is dereferenced for every flag, after EmployeeViewModel
        /// and EmployeeVariables have already been assigned.
        /// </summary>
        public ManagementVariableFieldsViewModel(EmployeeViewModel employeeViewModel, EmployeeVariablesDTO settings)
        {
            this.EmployeeViewModel = employeeViewModel;
            this.EmployeeVariables = settings;
            // Each flag is copied once. Afterwards the property is independent of the DTO, so
            // changing the DTO later does not change it.
            this.ShowVariableField01 = settings.EmployeeVariable1IsActive;
            this.ShowVariableField02 = settings.EmployeeVariable2IsActive;
            this.ShowVariableField03 = settings.EmployeeVariable3IsActive;
            this.ShowVariableField04 = settings.EmployeeVariable4IsActive;
            this.ShowVariableField05 = settings.EmployeeVariable5IsActive;
            this.ShowVariableField06 = settings.EmployeeVariable6IsActive;
            this.ShowVariableField07 = settings.EmployeeVariable7IsActive;
            this.ShowVariableField08 = settings.EmployeeVariable8IsActive;
            this.ShowVariableField09 = settings.EmployeeVariable9IsActive;
            this.ShowVariableField10 = settings.EmployeeVariable10IsActive;
            // True only if all ten flags are false. For example, with only variable 3 active the
            // hint is false, and with none active it is true. It reads the properties just
            // assigned, so it must stay after them.
            this.ShowSettingsHint = !ShowVariableField01 && !ShowVariableField02 && !ShowVariableField03 && !ShowVariableField04 && !ShowVariableField05 && !ShowVariableField06 && !ShowVariableField07 && !ShowVariableField08 && !ShowVariableField09 && !ShowVariableField10;
        }
    }
}
