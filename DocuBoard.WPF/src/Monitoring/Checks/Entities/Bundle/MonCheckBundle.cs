/*
 * Wraps a check bundle for editing: its name and description, the checks and devices assigned to
 * it and its conditional assignments, including ones removed in the view. The first constructor
 * builds it from stored data and works out whether the current user may edit it from the customers
 * the assignments belong to; the second creates a new empty bundle. GroupedChecks is recomputed
 * from AssignedChecks whenever that collection changes. ToDto turns everything back into the
 * bundle DTO plus three lists of assignment DTOs for saving.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using Bradefen.Core;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Bundle
{
    public class MonCheckBundle : PropertyChangedBase
    {
        /// <summary>
        /// The customer ids the user may see, kept only to be returned by GetAllowedCustomerI3Ds;
        /// the name-only constructor leaves it null.
        /// </summary>
        private readonly List<int> _allowedCustomerI3Ds;


        public MonCheckBundle(MonCheckBundleDTO dto, IList<MonCheck> monChecks,
            IList<AssetManagementDeviceTreeInformationDTO> devices,
            List<MonConditionalAssignment> assignments,
            bool canSeeGlobalCustomer,
            List<int> allowedCustomerI3Ds)
        {
            _allowedCustomerI3Ds = allowedCustomerI3Ds;

            Guard.NotNull(dto, nameof(dto));
            Guard.NotNull(monChecks, nameof(monChecks));

            I3D = dto.I3D;
            Name = dto.Name;
            Description = dto.Description;
            AssignedChecks = new BindableCollection<MonCheck>();
            // The handler is attached before AddRange so the initial checks already fill
            // GroupedChecks.
            AssignedChecks.CollectionChanged += AssignedChecksOnCollectionChanged;
            AssignedChecks.AddRange(monChecks);

            Devices = new BindableCollection<AssetManagementDeviceTreeInformationDTO>(devices);
            Assignments = new BindableCollection<MonConditionalAssignment>(assignments);

            DeletedAssignments = new BindableCollection<MonConditionalAssignment>();

            // Editable when there are no assignments. A user who can see the global customer needs
            // each assignment to be either global (no customer) or for an allowed customer; any
            // other user needs every assignment to name a customer and that customer to be
            // allowed. With allowed ids [5] and assignments for customers null and 5, the first
            // case gives true and the second false. The -1 fallback is only reached once every
            // assignment is known to have a value.
            IsEditable = !Assignments.Any() || (canSeeGlobalCustomer
                ? Assignments.All(assignment => !assignment.CustomerI3D.HasValue || allowedCustomerI3Ds.Contains(assignment.CustomerI3D.Value))
                : Assignments.All(assignment => assignment.CustomerI3D.HasValue) &&
                  Assignments.All(assignment => allowedCustomerI3Ds.Contains(assignment.CustomerI3D.GetValueOrDefault(-1))));
        }

        /// <summary>
        /// A new bundle is always editable, has I3D 0 and empty collections; GroupedChecks stays
        /// null until the first change to AssignedChecks.
        /// </summary>
        public MonCheckBundle(string name, string description = null)
        {
            IsEditable = true;

            Name = name;
            Description = description;
            AssignedChecks = new BindableCollection<MonCheck>();
            AssignedChecks.CollectionChanged += AssignedChecksOnCollectionChanged;
            Devices = new BindableCollection<AssetManagementDeviceTreeInformationDTO>();
            Assignments = new BindableCollection<MonConditionalAssignment>();
            DeletedAssignments = new BindableCollection<MonConditionalAssignment>();
        }

        public List<int> GetAllowedCustomerI3Ds()
        {
            return _allowedCustomerI3Ds;
        }

        private bool _isEditable;
        public bool IsEditable
        {
            get { return _isEditable; }
            set { Set(ref _isEditable, value); }
        }

        private int _i3D;

        public int I3D
        {
            get { return _i3D; }
            set { Set(ref _i3D, value); }
        }

        private string _name;

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        private string _description;

        public string Description
        {
            get { return _description; }
            set { Set(ref _description, value); }
        }

        private BindableCollection<MonCheck> _assignedChecks;

        public BindableCollection<MonCheck> AssignedChecks
        {
            get { return _assignedChecks; }
            set { Set(ref _assignedChecks, value); }
        }

        private BindableCollection<AssetManagementDeviceTreeInformationDTO> _devices;

        public BindableCollection<AssetManagementDeviceTreeInformationDTO> Devices
        {
            get { return _devices; }
            set { Set(ref _devices, value); }
        }

        private Dictionary<MonCheckType, int> _groupedChecks;

        public Dictionary<MonCheckType, int> GroupedChecks
        {
            get { return _groupedChecks; }
            set { Set(ref _groupedChecks, value); }
        }

        private BindableCollection<MonConditionalAssignment> _assignments;

        public BindableCollection<MonConditionalAssignment> Assignments
        {
            get { return _assignments; }
            set { Set(ref _assignments, value); }
        }

        private BindableCollection<MonConditionalAssignment> _deletedAssignments;
        public BindableCollection<MonConditionalAssignment> DeletedAssignments
        {
            get { return _deletedAssignments; }
            set { Set(ref _deletedAssignments, value); }
        }

        public bool Initialized { get; set; }

        /// <summary>
        /// Rebuilds the count of assigned checks per check type on every change; two checks of one
        /// type and one of another give two entries with counts 2 and 1. Assigning a different
        /// collection to AssignedChecks does not attach this handler, so GroupedChecks tracks only
        /// the collection made in a constructor.
        /// </summary>
        private void AssignedChecksOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            GroupedChecks = AssignedChecks.GroupBy(check => check.CheckType).ToDictionary(group => group.Key, group => group.Count());
        }

        /// <summary>
        /// Every check and device assignment row takes the bundle's current I3D, which is 0 for a
        /// bundle created by name and not yet saved.
        /// </summary>
        public (MonCheckBundleDTO bundle, List<MonCheckBundleToCheckAssignmentDTO> checkAssignments, List<MonCheckBundleToDeviceAssignmentDTO> deviceAssignments, List<MonConditionalAssignmentDTO> conditionalAssignments) ToDto()
        {
            var dto = new MonCheckBundleDTO
            {
                I3D = I3D,
                Name = Name,
                Description = Description
            };

            var checksDto = AssignedChecks.Select(x => new MonCheckBundleToCheckAssignmentDTO()
            {
                BundleI3D = I3D,
                CheckI3D = x.I3D
            }).ToList();

            var devicesDto = Devices.Select(x => new MonCheckBundleToDeviceAssignmentDTO()
            {
                BundleI3D = I3D,
                DeviceI3D = x.I3D
            }).ToList();


            var assignmentsDto = Assignments.Select(x => x.ToDto()).ToList();
            var deletedAssignmentsDto = DeletedAssignments.Select(x => x.ToDto()).ToList();
            // Deleted assignments are marked disabled and appended after the active ones, so a
            // single list carries both kinds to the caller.
            deletedAssignmentsDto.ForEach(x => x.IsDisabled = true);
            assignmentsDto.AddRange(deletedAssignmentsDto);

            return (dto, checksDto, devicesDto, assignmentsDto);
        }
    }
}
