/*
 * Wraps a Windows Update policy DTO in an editable, change-tracked model for the WPF views, and
 * ToDto turns it back into a DTO. The policy holds three child setting models built from the DTO's
 * parts. The reboot model is told at construction whether installation is instant. Later changes
 * to the timing model's InstallationSettings are passed on to it by a handler, so that instant
 * installs offer only the Suppress reboot option. The current and deleted assignment collections
 * share one handler that flags the policy as changed on any collection change, and IsEditable is
 * worked out once from the assignments' customers and the caller's allowed customer list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using Caliburn.Micro;
using DevExpress.Mvvm.Native;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WinUpdates.Models.Policy
{
    public class WindowsUpdatePolicyModel : RiverModel
    {
        /// <summary>
        /// Kept as the same list instance passed in and returned unchanged by
        /// GetAllowedCustomerI3Ds; the constructor also reads it to work out IsEditable.
        /// </summary>
        private readonly List<int> _allowedCustomerI3Ds;

        private string _name;
        private PatchSetting _patchSetting;
        private int _priority;
        private WindowsUpdatePolicyAutoApprovalSettingModel _windowsUpdatePolicyAutoApprovalSettingModel;
        private WindowsUpdateRebootSettingModel _windowsUpdateRebootSettingModel;
        private WindowsUpdateTimingSettingModel _windowsUpdateTimingSettingModel;
        private ObservableCollection<MonConditionalAssignment> _assignments;
        private ObservableCollection<MonConditionalAssignment> _deletedAssignments;
        private int _assignmentCount;
        private bool _isEditable;

        /// <summary>
        /// Builds the model from a loaded policy; assignmentCount is taken as given rather than
        /// counted from the assignments argument, which may be null or empty.
        /// </summary>
        public WindowsUpdatePolicyModel(WindowsUpdatePolicyDTO dto, int assignmentCount, bool canSeeGlobalCustomer, List<int> allowedCustomerI3Ds,
            List<MonConditionalAssignment> assignments = null)
        {
            _allowedCustomerI3Ds = allowedCustomerI3Ds;

            I3D = dto.I3D;
            Name = dto.Name;
            AssignmentCount = assignmentCount;
            Priority = dto.Priority;
            PatchSetting = dto.Setting;
            WindowsUpdatePolicyAutoApprovalSettingModel = new WindowsUpdatePolicyAutoApprovalSettingModel(dto.AutoApprovalSetting);
            WindowsUpdateTimingSettingModel = new WindowsUpdateTimingSettingModel(dto.TimingSetting);
            // The timing model has to exist first because its InstallationSettings decides whether
            // the reboot model narrows its options to Suppress.
            WindowsUpdateRebootSettingModel = new WindowsUpdateRebootSettingModel(dto.RebootSetting,
                WindowsUpdateTimingSettingModel.InstallationSettings == InstallationSetting.Instant);

            Assignments = new ObservableCollection<MonConditionalAssignment>();
            // Subscribed before AddRange, so adding the loaded assignments sets HasChanges;
            // SetUnchanged at the end of the constructor runs after this.
            Assignments.CollectionChanged += AssignmentsOnCollectionChanged;
            if (assignments.EmptyIfNull().Any())
            {
                Assignments.AddRange(assignments);
            }
            
            DeletedAssignments = new ObservableCollection<MonConditionalAssignment>();
            DeletedAssignments.CollectionChanged += AssignmentsOnCollectionChanged;
            // Subscribed only on the timing model instance created here, and only after the reboot
            // model has its initial options.
            WindowsUpdateTimingSettingModel.PropertyChanged += WindowsUpdateTimingSettingModelOnPropertyChanged;
            // The conditional binds looser than ||, so the test is (no assignments or global
            // customer visible). Either branch yields true for an empty list. With global
            // visibility, an assignment without a customer counts as allowed; without it, each
            // assignment must have a customer in the allowed list. Example: allowed [5] and
            // customers {5, none} give true with global visibility and false without.
            IsEditable = !Assignments.Any()
                         || canSeeGlobalCustomer
                             ? Assignments.All(assignment =>
                                 !assignment.CustomerI3D.HasValue || allowedCustomerI3Ds.Contains(assignment.CustomerI3D.Value)
                             )
                             : Assignments.All(assignment => assignment.CustomerI3D.HasValue) &&
                               Assignments.All(assignment => allowedCustomerI3Ds.Contains(assignment.CustomerI3D.GetValueOrDefault(-1)));

            // Runs last, after every initial assignment, including the collection adds that set
            // HasChanges.
            SetUnchanged();
        }

        public List<int> GetAllowedCustomerI3Ds()
        {
            return _allowedCustomerI3Ds;
        }

        /// <summary>
        /// Keeps reboot options in step with the installation mode. Any InstallationSettings change
        /// first restores the full enum list as a new collection; for Instant it then forces
        /// Suppress and strips every other option. Leaving Instant keeps whatever RebootSettings
        /// value is current.
        /// </summary>
        private void WindowsUpdateTimingSettingModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(WindowsUpdateTimingSettingModel.InstallationSettings))
            {
                return;
            }

            WindowsUpdateRebootSettingModel.RebootSettingsOptions =
                Enum.GetValues(typeof(RebootSettings)).Cast<RebootSettings>().ToObservableCollection();

            if (WindowsUpdateTimingSettingModel.InstallationSettings != InstallationSetting.Instant)
            {
                return;
            }

            WindowsUpdateRebootSettingModel.RebootSettings = RebootSettings.Suppress;

            // Iterates a copied list because the loop body removes items from
            // RebootSettingsOptions itself.
            foreach (var setting in WindowsUpdateRebootSettingModel.RebootSettingsOptions
                         .Where(x => x != RebootSettings.Suppress).ToList())
            {
                WindowsUpdateRebootSettingModel.RebootSettingsOptions
                    .Remove(WindowsUpdateRebootSettingModel.RebootSettingsOptions.FirstOrDefault(x => x == setting));
            }
        }

        /// <summary>
        /// Shared by Assignments and DeletedAssignments, so adding, removing, moving, replacing or
        /// clearing in either marks the policy changed.
        /// </summary>
        private void AssignmentsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            HasChanges = true;
        }

        /// <summary>
        /// Blank policy for creation: editable, with default child models and empty Caliburn
        /// BindableCollections, which derive from ObservableCollection and so fit the same
        /// properties and handler.
        /// </summary>
        public WindowsUpdatePolicyModel()
        {
            IsEditable = true;
            Name = string.Empty;
            Priority = 0;
            AssignmentCount = 0;
            PatchSetting = PatchSetting.Install;
            WindowsUpdatePolicyAutoApprovalSettingModel = new WindowsUpdatePolicyAutoApprovalSettingModel();
            WindowsUpdateTimingSettingModel = new WindowsUpdateTimingSettingModel();
            WindowsUpdateRebootSettingModel = new WindowsUpdateRebootSettingModel();

            Assignments = new BindableCollection<MonConditionalAssignment>();
            Assignments.CollectionChanged += AssignmentsOnCollectionChanged;
            DeletedAssignments = new BindableCollection<MonConditionalAssignment>();
            DeletedAssignments.CollectionChanged += AssignmentsOnCollectionChanged;
            WindowsUpdateTimingSettingModel.PropertyChanged += WindowsUpdateTimingSettingModelOnPropertyChanged;

            SetUnchanged();
        }


        /// <summary>
        /// Set only by the constructors and not marked with ChangeObservation, unlike Name,
        /// Priority and PatchSetting.
        /// </summary>
        public bool IsEditable
        {
            get => _isEditable;
            set { Set(ref _isEditable, value); }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public string Name
        {
            get => _name;
            set { Set(ref _name, value); }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public int Priority
        {
            get => _priority;
            set { Set(ref _priority, value); }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public PatchSetting PatchSetting
        {
            get => _patchSetting;
            set { Set(ref _patchSetting, value); }
        }

        public WindowsUpdatePolicyAutoApprovalSettingModel WindowsUpdatePolicyAutoApprovalSettingModel
        {
            get => _windowsUpdatePolicyAutoApprovalSettingModel;
            set { Set(ref _windowsUpdatePolicyAutoApprovalSettingModel, value); }
        }

        public WindowsUpdateRebootSettingModel WindowsUpdateRebootSettingModel
        {
            get => _windowsUpdateRebootSettingModel;
            set { Set(ref _windowsUpdateRebootSettingModel, value); }
        }

        public WindowsUpdateTimingSettingModel WindowsUpdateTimingSettingModel
        {
            get => _windowsUpdateTimingSettingModel;
            set { Set(ref _windowsUpdateTimingSettingModel, value); }
        }

        public ObservableCollection<MonConditionalAssignment> Assignments
        {
            get => _assignments;
            set { Set(ref _assignments, value); }
        }

        public ObservableCollection<MonConditionalAssignment> DeletedAssignments
        {
            get => _deletedAssignments;
            set { Set(ref _deletedAssignments, value); }
        }

        public int AssignmentCount
        {
            get => _assignmentCount;
            set { Set(ref _assignmentCount, value); }
        }

        /// <summary>
        /// Copies the scalar fields and each child model's own ToDto result; Assignments,
        /// DeletedAssignments, AssignmentCount and IsEditable are not carried into the DTO.
        /// </summary>
        public WindowsUpdatePolicyDTO ToDto()
        {
            return new WindowsUpdatePolicyDTO()
            {
                I3D = I3D,
                Name = Name,
                Setting = PatchSetting,
                Priority = Priority,
                AutoApprovalSetting = WindowsUpdatePolicyAutoApprovalSettingModel.ToDto(),
                RebootSetting = WindowsUpdateRebootSettingModel.ToDto(),
                TimingSetting = WindowsUpdateTimingSettingModel.ToDto()
            };
        }
    }
}
