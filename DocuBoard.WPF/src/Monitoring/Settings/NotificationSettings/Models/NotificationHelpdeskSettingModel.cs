/*
 * Holds the editable helpdesk-ticket settings of one monitoring notification for a WPF view,
 * together with lookup lists of types, categories, priorities and states and the items chosen from
 * them. One constructor builds a disabled setting with default flags, and the other rebuilds an
 * enabled one from a stored DTO plus its employee assignments. Both first create the collections
 * through InitCollections and end with SetUnchanged. Choosing a category fills the first
 * sub-category list, and choosing a first sub-category fills the second, so selections have to be
 * made top-down. AddNewHelpdeskRevisor and DeleteHelpdesRevisor edit the assigned employees
 * through a dialog and a settings service, and ToDto turns the selections back into the DTO's ids.
 */
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using Bradefen.Data.WebServices.Administration.Employees;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration.Dialogs;
using Caliburn.Micro;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Documents;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models
{
    /// <summary>
    /// Every property writes through the inherited Set, and I3D and SetUnchanged also come from
    /// RiverModel, since none of them is declared here.
    /// </summary>
    public class NotificationHelpdeskSettingModel : RiverModel
    {
        #region Init Models

        private bool _isEnabled;
        private int _notificationSettingI3D;
        private string _shortDescription;
        private string _description;
        private bool _createOnWarning;
        private bool _createOnError;
        private bool _automaticallyClose;
        private bool _adviser1;
        private bool _adviser2;
        private bool _adviser3;
        private bool _adviser4;
        private bool _adviser5;
        private bool _adviser6;
        /// <summary>
        /// Employees assigned in addition to the adviser flags; both places that add to it use
        /// AddSorted keyed on Name.
        /// </summary>
        private ObservableCollection<NotificationHelpdeskEmployeeAssignmentModel> _additionalHelpdeskRevisors;
        private NotificationHelpdeskEmployeeAssignmentModel _selectedHelpdeskRevisor;
        /// <summary>
        /// Lookup lists copied from the constructor arguments; the load constructor finds each
        /// Selected value in these lists by I3D.
        /// </summary>
        private ObservableCollection<BradefenConnectionHelpdeskTypeDTO> _helpdeskTypes;
        private ObservableCollection<BradefenConnectionHelpdeskCategoryDTO> _helpdeskCategories;
        private ObservableCollection<BradefenConnectionHelpdeskPrioritiesDTO> _helpdeskPriorities;
        private ObservableCollection<BradefenConnectionHelpdeskStatusDTO> _helpdeskStates;
        private BradefenConnectionHelpdeskTypeDTO _selectedType;
        private BradefenConnectionHelpdeskCategoryDTO _selectedCategory;
        private BradefenConnectionHelpdeskCategoryDTO _selectedSubCategory1;
        private BradefenConnectionHelpdeskCategoryDTO _selectedSubCategory2;
        private BradefenConnectionHelpdeskPrioritiesDTO _selectedPriority;
        private BradefenConnectionHelpdeskStatusDTO _selectedOpenState;
        private BradefenConnectionHelpdeskStatusDTO _selectedClosedState;
        /// <summary>
        /// Options for SelectedSubCategory1, filled only by the SelectedCategory setter from the
        /// chosen category's SubCategories.
        /// </summary>
        private ObservableCollection<BradefenConnectionHelpdeskCategoryDTO> _helpdeskSubCategories1 = new ObservableCollection<BradefenConnectionHelpdeskCategoryDTO>();
        /// <summary>
        /// Options for SelectedSubCategory2, filled only by the SelectedSubCategory1 setter.
        /// </summary>
        private ObservableCollection<BradefenConnectionHelpdeskCategoryDTO> _helpdeskSubCategories2 = new ObservableCollection<BradefenConnectionHelpdeskCategoryDTO>();
        #endregion

        #region Init Constructor
        /// <summary>
        /// Creates a setting for a notification that has none yet: disabled, with a ticket on error
        /// but not on warning, automatic closing, and advisers 1 and 2 on. Nothing here sets I3D,
        /// so it keeps its default.
        /// </summary>
        public NotificationHelpdeskSettingModel
            (List<BradefenConnectionHelpdeskTypeDTO> helpdeskTypes,
            List<BradefenConnectionHelpdeskCategoryDTO> helpdeskCategories,
            List<BradefenConnectionHelpdeskPrioritiesDTO> helpdeskPriorities,
            List<BradefenConnectionHelpdeskStatusDTO> helpdeskStates)
        {
            IsEnabled = false;
            InitCollections(helpdeskTypes, helpdeskCategories, helpdeskPriorities, helpdeskStates);
            CreateOnWarning = false;
            CreateOnError = true;
            AutomaticallyClose = true;
            Adviser1 = true;
            Adviser2 = true;
            Adviser3 = false;
            Adviser4 = false;
            Adviser5 = false;
            Adviser6 = false;
            // Kept as the last step so that it comes after every Set call made above.
            SetUnchanged();
        }
        #endregion
        #region Load Constructor
        /// <summary>
        /// Rebuilds the editor state from a stored setting and, unlike the other constructor, sets
        /// IsEnabled to true. Each id in dto is looked up by I3D in the matching lookup list, and
        /// an id missing from that list leaves the selection null.
        /// </summary>
        public NotificationHelpdeskSettingModel(MonCheckNotificationHelpdeskSettingDTO dto, List<MonCheckNotificationHelpdeskEmployeeAssignmentDTO> helpdeskEmployees, List<EmployeePreviewDTO> employees, List<BradefenConnectionHelpdeskTypeDTO> helpdeskTypes, List<BradefenConnectionHelpdeskCategoryDTO> helpdeskCategories, List<BradefenConnectionHelpdeskPrioritiesDTO> helpdeskPriorities, List<BradefenConnectionHelpdeskStatusDTO> helpdeskStates)
        {
            IsEnabled = true;
            // Must run before the lookups below, which search the collections it creates.
            InitCollections(helpdeskTypes, helpdeskCategories, helpdeskPriorities, helpdeskStates);
            I3D = dto.I3D;
            ShortDescription = dto.ShortDescription;
            Description = dto.Description;
            SelectedType = HelpdeskTypes.FirstOrDefault(x => x.I3D == dto.Type);
            // Order matters: this setter fills HelpdeskSubCategories1 from the category's
            // SubCategories, so Category2 can only be found on the next line after it, and that
            // line in turn fills HelpdeskSubCategories2 for Category3. Example: if Category1 is 5
            // and category 5 lists a sub-category with id 12, setting it here puts 12 into the
            // first sub list, and a Category2 of 12 is then found.
            SelectedCategory = HelpdeskCategories.FirstOrDefault(x => x.I3D == dto.Category1);
            SelectedSubCategory1 = dto.Category2.HasValue ? HelpdeskSubCategories1.FirstOrDefault(x => x.I3D == dto.Category2) : null;
            SelectedSubCategory2 = dto.Category3.HasValue ? HelpdeskSubCategories2.FirstOrDefault(x => x.I3D == dto.Category3) : null;
            SelectedPriority = HelpdeskPriorities.FirstOrDefault(x => x.I3D == dto.Priority);
            SelectedOpenState = HelpdeskStates.FirstOrDefault(x => x.I3D == dto.OpenState);
            // A null ClosedState leaves no closed state chosen, while OpenState is looked up
            // without such a check.
            SelectedClosedState = dto.ClosedState.HasValue ? HelpdeskStates.FirstOrDefault(x => x.I3D == dto.ClosedState) : null;
            CreateOnWarning = dto.CreateOnWarning;
            CreateOnError = dto.CreateOnError;
            AutomaticallyClose = dto.AutomaticallyClose;
            Adviser1 = dto.Adviser1;
            Adviser2 = dto.Adviser2;
            Adviser3 = dto.Adviser3;
            Adviser4 = dto.Adviser4;
            Adviser5 = dto.Adviser5;
            Adviser6 = dto.Adviser6;
            // The is { } pattern skips the loop when EmptyIfNull yields null.
            if(helpdeskEmployees.EmptyIfNull() is { } hEmployees)
            {
                foreach (var helpdeskEmployee in hEmployees)
                {
                    // An assignment whose employee is missing from employees is still added, with
                    // a null name.
                    var employeeName = employees.FirstOrDefault(x => x.I3D == helpdeskEmployee.EmployeeI3D)?.FullName;
                    AdditionalHelpdeskRevisors.AddSorted(new NotificationHelpdeskEmployeeAssignmentModel(helpdeskEmployee, employeeName), f => f.Name);
                }
            }            
            // Runs after every assignment above, including the revisors added to the collection.
            SetUnchanged();
        }
        #endregion

        public bool IsEnabled
        {
            get => _isEnabled;
            set => Set(ref _isEnabled, value);
        }
        /// <summary>
        /// Neither constructor sets it, so ToDto sends 0 unless it is assigned from outside.
        /// </summary>
        public int NotificationSettingI3D
        {
            get => _notificationSettingI3D;
            set => Set(ref _notificationSettingI3D, value);
        }

        public string ShortDescription
        {
            get => _shortDescription;
            set => Set(ref _shortDescription, value);
        }

        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        public bool CreateOnWarning
        {
            get => _createOnWarning;
            set => Set(ref _createOnWarning, value);
        }
        public bool CreateOnError  
        {
            get => _createOnError;
            set => Set(ref _createOnError, value);
        }
        public bool AutomaticallyClose  
        {
            get => _automaticallyClose;
            set => Set(ref _automaticallyClose, value);
        }
        public bool Adviser1
        {
            get => _adviser1;
            set => Set(ref _adviser1, value);
        }
        public bool Adviser2 
        {
            get => _adviser2;
            set => Set(ref _adviser2, value);
        }
        public bool Adviser3
        {
            get => _adviser3;
            set => Set(ref _adviser3, value);
        }
        public bool Adviser4
        {
            get => _adviser4;
            set => Set(ref _adviser4, value);
        }
        public bool Adviser5 
        {
            get => _adviser5;
            set => Set(ref _adviser5, value);
        }
        public bool Adviser6
        {
            get => _adviser6;
            set => Set(ref _adviser6, value);
        }

        public ObservableCollection<NotificationHelpdeskEmployeeAssignmentModel> AdditionalHelpdeskRevisors
        {
            get => _additionalHelpdeskRevisors;
            set => Set(ref _additionalHelpdeskRevisors, value);
        }

        public NotificationHelpdeskEmployeeAssignmentModel SelectedHelpdeskRevisor
        {
            get => _selectedHelpdeskRevisor;
            set => Set(ref _selectedHelpdeskRevisor, value);
        }

        public ObservableCollection<BradefenConnectionHelpdeskTypeDTO> HelpdeskTypes
        {
            get => _helpdeskTypes;
            set => Set(ref _helpdeskTypes, value);
        }

        public BradefenConnectionHelpdeskTypeDTO SelectedType
        {
            get => _selectedType;
            set => Set(ref _selectedType, value);
        }

        public ObservableCollection<BradefenConnectionHelpdeskCategoryDTO> HelpdeskCategories
        {
            get => _helpdeskCategories;
            set => Set(ref _helpdeskCategories, value);
        }

        public BradefenConnectionHelpdeskCategoryDTO SelectedCategory
        {
            get => _selectedCategory;
            set
            {
                if(value != _selectedCategory) //Only if changed, additional check for initial set if null
                {
                    // The dependent lists and selections are reset before the new value is stored,
                    // so a sub-category of the previous category does not stay selected. Setting
                    // SelectedSubCategory1 to null also runs that setter, which clears the second
                    // list again when a first sub-category was chosen.
                    HelpdeskSubCategories1?.Clear();
                    HelpdeskSubCategories2?.Clear();
                    SelectedSubCategory1 = null;
                    SelectedSubCategory2 = null;

                    // A null value, or a category whose SubCategories is null, leaves the first
                    // sub list empty.
                    if(value?.SubCategories is {} subcat)
                        HelpdeskSubCategories1?.AddRange(subcat);
                }
                // Runs in every case, including when value equals the current category and the
                // block above was skipped.
                Set(ref _selectedCategory, value);
            }              
        }
        
        public ObservableCollection<BradefenConnectionHelpdeskCategoryDTO> HelpdeskSubCategories1
        {
            get => _helpdeskSubCategories1;
            set => Set(ref _helpdeskSubCategories1, value);
        }

        public BradefenConnectionHelpdeskCategoryDTO SelectedSubCategory1
        {
            get => _selectedSubCategory1;
            set
            {
                // The same cascade one level down: only the second sub list and its selection
                // depend on this value.
                if (value != _selectedSubCategory1) //Only if changed, additional check for initial set if null
                {
                    HelpdeskSubCategories2?.Clear();
                    SelectedSubCategory2 = null;

                    if (value?.SubCategories is { } subcat)
                        HelpdeskSubCategories2?.AddRange(subcat);
                }
                Set(ref _selectedSubCategory1, value);
            }                
        }

        public ObservableCollection<BradefenConnectionHelpdeskCategoryDTO> HelpdeskSubCategories2
        {
            get => _helpdeskSubCategories2;
            set => Set(ref _helpdeskSubCategories2, value);
        }

        public BradefenConnectionHelpdeskCategoryDTO SelectedSubCategory2
        {
            get => _selectedSubCategory2;
            set => Set(ref _selectedSubCategory2, value);
        }

        public ObservableCollection<BradefenConnectionHelpdeskPrioritiesDTO> HelpdeskPriorities
        {
            get => _helpdeskPriorities;
            set => Set(ref _helpdeskPriorities, value);
        }

        public BradefenConnectionHelpdeskPrioritiesDTO SelectedPriority
        {
            get => _selectedPriority;
            set => Set(ref _selectedPriority, value);
        }
        
        public ObservableCollection<BradefenConnectionHelpdeskStatusDTO> HelpdeskStates
        {
            get => _helpdeskStates;
            set => Set(ref _helpdeskStates, value);
        }

        public BradefenConnectionHelpdeskStatusDTO SelectedOpenState
        {
            get => _selectedOpenState;
            set => Set(ref _selectedOpenState, value);
        }

        public BradefenConnectionHelpdeskStatusDTO SelectedClosedState
        {
            get => _selectedClosedState;
            set => Set(ref _selectedClosedState, value);
        }

        /// <summary>
        /// Replaces every list with a new collection, so earlier contents are dropped. The two
        /// sub-category lists start empty and are filled only by the category setters.
        /// </summary>
        private void InitCollections(List<BradefenConnectionHelpdeskTypeDTO> helpdeskTypes,
            List<BradefenConnectionHelpdeskCategoryDTO> helpdeskCategories,
            List<BradefenConnectionHelpdeskPrioritiesDTO> helpdeskPriorities,
            List<BradefenConnectionHelpdeskStatusDTO> helpdeskStates)
        {
            AdditionalHelpdeskRevisors = new ObservableCollection<NotificationHelpdeskEmployeeAssignmentModel>();
            
            HelpdeskTypes = new ObservableCollection<BradefenConnectionHelpdeskTypeDTO>();
            HelpdeskTypes.AddRange(helpdeskTypes);

            HelpdeskCategories = new ObservableCollection<BradefenConnectionHelpdeskCategoryDTO>();
            HelpdeskCategories.AddRange(helpdeskCategories);
            
            HelpdeskSubCategories1 = new ObservableCollection<BradefenConnectionHelpdeskCategoryDTO>();            
            HelpdeskSubCategories2 = new ObservableCollection<BradefenConnectionHelpdeskCategoryDTO>();

            HelpdeskPriorities = new ObservableCollection<BradefenConnectionHelpdeskPrioritiesDTO>();
            HelpdeskPriorities.AddRange(helpdeskPriorities);

            HelpdeskStates = new ObservableCollection<BradefenConnectionHelpdeskStatusDTO>();
            HelpdeskStates.AddRange(helpdeskStates);
        }
        /// <summary>
        /// Opens a dialog with a fixed, non-resizable 400 by 150 size, passing it all employees and
        /// those already assigned. On confirmation, the whole revisor list is replaced by the
        /// dialog's selection.
        /// </summary>
        public async Task AddNewHelpdeskRevisor(List<EmployeePreviewDTO> employees)
        {
            var sizing = WindowSettings.WithSize(400, 150, 400, 150).MaxSize(400, 150).NoResize();

            var viewModel = new AddNewHelpdeskEmployeeViewModel();
            // Maps each current revisor back to its employee entry by EmployeeI3D. A revisor whose
            // employee is absent from employees contributes a null entry.
            var alreadyAssignedEmployees = AdditionalHelpdeskRevisors.Any() 
                ? AdditionalHelpdeskRevisors.Select(helpdeskEmployee => employees.FirstOrDefault(x => x.I3D == helpdeskEmployee.EmployeeI3D)).ToList() 
                : new List<EmployeePreviewDTO>();

            viewModel.Initialize(employees, alreadyAssignedEmployees);

            var res = await IoC.Get<IWindowManager>()
                .ShowDialogAsync(viewModel, null, sizing);

            // ShowDialogAsync yields a nullable bool, so both false and null leave the list
            // untouched.
            if (res != true) return;
            
            // The dialog's selection is taken as the complete new set, so the old list is cleared
            // rather than merged. Each new assignment carries this setting's I3D together with the
            // employee's I3D and FullName.
            AdditionalHelpdeskRevisors.Clear();
            
            foreach (var e in viewModel.EmployeesSelection)
                AdditionalHelpdeskRevisors.AddSorted(new NotificationHelpdeskEmployeeAssignmentModel(I3D, e.I3D, e.FullName), f => f.Name);
        }

        /// <summary>
        /// Removes the selected revisor. A revisor with I3D 0 is removed only from the local list.
        /// Any other revisor is first deleted through the settings service, and if that result
        /// reports IsError the method returns and the entry stays.
        /// </summary>
        public async Task DeleteHelpdesRevisor()
        {
            // The && short-circuits, so the service is not called for an I3D of 0.
            if (SelectedHelpdeskRevisor.I3D != 0 && (await IoC.Get<IMonCheckNotificationSettingsService>().DeleteMonCheckNotificationHelpdeskSettingsEmployeeAssignments(new Bradefen.Interfaces.RMMMonitoring.Notification.MonCheckNotificationHelpdeskEmployeeAssignmentsFilter
            {
                I3Ds = SelectedHelpdeskRevisor.I3D.ObjectToList()
            })).IsError)
                return;
            
            AdditionalHelpdeskRevisors.Remove(SelectedHelpdeskRevisor);
            // Cleared so the removed entry no longer counts as the selection.
            SelectedHelpdeskRevisor = null;
        }
        /// <summary>
        /// Maps the selections back to ids. SelectedType, SelectedCategory, SelectedPriority and
        /// SelectedOpenState are read without a null check, so they must be chosen before calling.
        /// The two sub-categories and the closed state become null ids when unset. IsEnabled, the
        /// revisor list and its selection are not part of the result.
        /// </summary>
        public MonCheckNotificationHelpdeskSettingDTO ToDto()
        {
            return new MonCheckNotificationHelpdeskSettingDTO()
            {
                I3D = I3D,
                NotificationSettingI3D = NotificationSettingI3D,
                ShortDescription = ShortDescription,
                Description = Description,
                Type = SelectedType.I3D,
                Category1 = SelectedCategory.I3D,
                Category2 = SelectedSubCategory1?.I3D,
                Category3 = SelectedSubCategory2?.I3D,
                Priority = SelectedPriority.I3D,
                OpenState = SelectedOpenState.I3D,
                ClosedState = SelectedClosedState?.I3D,
                AutomaticallyClose = AutomaticallyClose,
                Adviser1 = Adviser1,
                Adviser2 = Adviser2,
                Adviser3 = Adviser3,
                Adviser4 = Adviser4,
                Adviser5 = Adviser5,
                Adviser6 = Adviser6,
                CreateOnError = CreateOnError,
                CreateOnWarning = CreateOnWarning
            };
        }

    }
}
