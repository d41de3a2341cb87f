/*
 * Wraps one monitoring job together with its conditional assignments and works out whether the
 * current user may edit it. The constructor stores the job, starts with an empty assignment list
 * and IsEditable set to true, then calls SetUnchanged. Initialize runs its loading part at most
 * once: it fetches the job's assignments, sorts them by name, asks the customer service about
 * every customer they reference, and merges the returned customers into the allowed list. It then
 * derives IsEditable, IsMissingGlobalCustomerRight and RestrictedCustomerI3Ds from that list and
 * ends with SetUnchanged. GetAllowedCustomerI3Ds exposes the merged list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using DevExpress.Mvvm.Native;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using Caliburn.Micro;
using Castle.Core;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Jobs.Models
{
    public class MonJobModel : RiverModel
    {
        private readonly IMonConditionalAssignmentService _conditionalAssignmentService;
        private MonJob? _monJob;
        private ObservableCollection<MonConditionalAssignment>? _conditionalAssignments;
        private bool _isLoading;
        private bool _initialized;
        private bool _isEditable;
        private readonly ICustomerService _customerService;
        private List<int>? _allowedCustomerI3Ds;

        private bool _isMissingGlobalCustomerRight;
        private List<int> _restrictedCustomerI3Ds;

        /// <summary>
        /// Raised only when at least one loaded assignment names a customer, and it carries the
        /// deduplicated allowed list.
        /// </summary>
        public System.EventHandler<List<int>>? ConditionalAssignmentsLoaded;

        public MonJobModel(MonJob job, IMonConditionalAssignmentService conditionalAssignmentService)
        {
            IsEditable = true;
            _customerService = IoC.Get<ICustomerService>();
            _conditionalAssignmentService = conditionalAssignmentService;
            MonJob = job;
            ConditionalAssignments = new ObservableCollection<MonConditionalAssignment>();
            _restrictedCustomerI3Ds = new List<int>();
            // Falls back to 0 when no job is given, which Initialize treats as nothing to load.
            I3D = MonJob?.I3D ?? 0;
            SetUnchanged();
        }

        public async Task Initialize(bool hasGlobalCustomerRight, List<int> allowedCustomerI3Ds)
        {
            // Stored before the Initialized check, so a repeated call still replaces the list that
            // GetAllowedCustomerI3Ds returns. AddRange below appends to this same list object
            // before Distinct builds a new one.
            _allowedCustomerI3Ds = allowedCustomerI3Ds;

            if (Initialized)
            {
                return;
            }

            using (IsLoadingHelper.Set(value => IsLoading = value)) 
            {
                // Set before the null or zero check, so a job without an I3D is never queried
                // again. That early return also skips the editability checks and the final
                // SetUnchanged, which leaves IsEditable at its previous value.
                Initialized = true;
                if (MonJob == null || MonJob.I3D == 0)
                {
                    return;
                }

                I3D = MonJob.I3D;

                var data = await _conditionalAssignmentService.GetMonConditionalAssignments(new MonConditionalAssignmentFilter
                {
                    ParentObjectType = MonConditionalAssignmentParentType.MonJob,
                    ParentObjectI3Ds = MonJob.I3D.ObjectToList()
                });

                ConditionalAssignments = data
                    .Select(x => new MonConditionalAssignment(x))
                    .OrderBy(x => x.Name)
                    .ToObservableCollection();

                if (ConditionalAssignments.Any(customer => customer.CustomerI3D.HasValue))
                {
                    var accessResult = await _customerService.CheckCustomerForAssetManagementEntries(
                        ConditionalAssignments
                            .Where(customer => customer.CustomerI3D.HasValue)
                            .Select(customer => customer.CustomerI3D.Value).ToList()
                    );
                    // Only customers whose second tuple value is false are added. For example,
                    // results (5, false) and (7, true) add 5 and leave 7 out.
                    _allowedCustomerI3Ds.AddRange(accessResult.Data
                        .Where(customer => !customer.Item2)
                        .Select(customer => customer.Item1)
                    );
                    _allowedCustomerI3Ds = _allowedCustomerI3Ds.Distinct().ToList();
                    ConditionalAssignmentsLoaded?.Invoke(this, _allowedCustomerI3Ds);
                }
            }

            // An empty list is always editable. With the global right, each assignment must either
            // have no customer or name an allowed one. Without it, every assignment needs an
            // allowed customer. For example, assignments [none, 5] with allowed [5] and no global
            // right fail the first All, so the job is read-only.
            IsEditable = !ConditionalAssignments.Any() || (
                hasGlobalCustomerRight
                    ? ConditionalAssignments.All(assignment =>
                        !assignment.CustomerI3D.HasValue || _allowedCustomerI3Ds.Contains(assignment.CustomerI3D.Value))
                    : ConditionalAssignments.All(assignment => assignment.CustomerI3D.HasValue)
                      && ConditionalAssignments.All(assignment =>
                          _allowedCustomerI3Ds.Contains(assignment.CustomerI3D.GetValueOrDefault(-1)))
            );
            if (!IsEditable && ConditionalAssignments.Any())
            {
                // In the example above this is true because one assignment has no customer, while
                // RestrictedCustomerI3Ds stays empty because customer 5 is allowed.
                IsMissingGlobalCustomerRight = !hasGlobalCustomerRight && ConditionalAssignments.Any(assignment => !assignment.CustomerI3D.HasValue);
                // Lists each referenced customer that is not in the allowed list, once per
                // customer.
                RestrictedCustomerI3Ds = ConditionalAssignments
                    .Where(assignment => assignment.CustomerI3D.HasValue && !_allowedCustomerI3Ds.Contains(assignment.CustomerI3D.Value))
                    .Select(assignment => assignment.CustomerI3D.Value)
                    .Distinct()
                    .ToList();
            }
            else
            {
                // Cleared when the job is editable or has no assignments, so state from an earlier
                // call does not linger.
                IsMissingGlobalCustomerRight = false;
                RestrictedCustomerI3Ds = new List<int>();
            }

            SetUnchanged();
        }

        /// <summary>
        /// Returns the live list rather than a copy, and it is null until Initialize has been
        /// called.
        /// </summary>
        public List<int> GetAllowedCustomerI3Ds()
        {
            return _allowedCustomerI3Ds;
        }

        public bool IsEditable
        {
            get => _isEditable;
            set => Set(ref _isEditable, value, nameof(IsEditable));
        }

        public bool Initialized
        {
            get => _initialized;
            private set => Set(ref _initialized, value, nameof(Initialized));
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value, nameof(IsLoading));
        }

        [DoNotWire]
        public MonJob? MonJob
        {
            get => _monJob;
            set => Set(ref _monJob, value, nameof(MonJob));
        }

        [ChangeObservation(ChangeObservationType.Collection)]
        public ObservableCollection<MonConditionalAssignment>? ConditionalAssignments
        {
            get => _conditionalAssignments;
            set => Set(ref _conditionalAssignments, value, nameof(ConditionalAssignments));
        }

        public bool IsMissingGlobalCustomerRight
        {
            get => _isMissingGlobalCustomerRight;
            private set => Set(ref _isMissingGlobalCustomerRight, value, nameof(IsMissingGlobalCustomerRight));
        }
        public List<int> RestrictedCustomerI3Ds
        {
            get => _restrictedCustomerI3Ds;
            private set => Set(ref _restrictedCustomerI3Ds, value, nameof(RestrictedCustomerI3Ds));
        }
    }
}
