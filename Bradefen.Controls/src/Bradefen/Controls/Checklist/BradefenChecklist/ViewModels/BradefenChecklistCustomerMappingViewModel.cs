/*
 * Wraps a customer mapping DTO for editing through bindable properties. The constructor copies the
 * customer id, display text and rule from the DTO into those properties, and the user edits them.
 * GetCustomerMapping then writes the values back into the same DTO instance and returns it. The
 * rule is edited only through the Include flag, so only Include and Exclude survive this round
 * trip.
 */
namespace Bradefen.Controls.Checklist.BradefenChecklist.ViewModels
{
    using Bradefen.Interfaces.SelfCare;
    using TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist;
    using DevExpress.Mvvm;

    public class BradefenChecklistCustomerMappingViewModel: BindableBase
    {
        /// <summary>
        /// Backs Include; it stays false for a new instance, and that is also the result when the
        /// DTO's rule type is neither Include nor Exclude.
        /// </summary>
        private bool _include;

        public MappingRuleType MappingRuleType
        {
            get => _mappingRuleType;
            set => SetProperty(ref _mappingRuleType, value);
        }

        public bool ByExtendedSearch
        {
            get => _byExtendedSearch;
            set => SetProperty(ref _byExtendedSearch, value);
        }

        public string CustomerName
        {
            get => _customerName;
            set => SetProperty(ref _customerName, value);
        }

        public int CustomerI3D
        {
            get => _customerI3D;
            set => SetProperty(ref _customerI3D, value);
        }
        public bool Include
        {
            get => _include;
            set => SetProperty(ref _include, value);
        }
        public BradefenChecklistCustomerMappingDTO CustomerMapping { get; set; }

        private MappingRuleType _mappingRuleType;
        private bool _byExtendedSearch;
        private string _customerName;
        private int _customerI3D;

        /// <summary>
        /// The DTO must not be null; the reference is kept in CustomerMapping and is later written
        /// to by GetCustomerMapping.
        /// </summary>
        public BradefenChecklistCustomerMappingViewModel(BradefenChecklistCustomerMappingDTO customerMapping)
        {
            CustomerMapping = customerMapping;
            CustomerI3D = customerMapping.CustomerI3D;
            CustomerName = customerMapping.DisplayText;
            switch (customerMapping.RuleType)
            {
                case MappingRuleType.Include:
                    Include = true;
                    break;
                case MappingRuleType.Exclude:
                    Include = false;
                    break;
                default:
                    break;
            }
        }

        public BradefenChecklistCustomerMappingDTO GetCustomerMapping()
        {
            CustomerMapping.CustomerI3D = CustomerI3D;
            CustomerMapping.DisplayText = CustomerName;
            // Derives the rule from Include alone, so a mapping loaded with any other rule type
            // comes back as Exclude unless the user set Include; MappingRuleType is set here
            // because the constructor never assigns it.
            MappingRuleType = Include ? MappingRuleType.Include : MappingRuleType.Exclude;
            CustomerMapping.RuleType = MappingRuleType;
            return CustomerMapping;
        }
    }
}
