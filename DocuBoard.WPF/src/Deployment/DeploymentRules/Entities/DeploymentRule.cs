/*
 * Client-side deployment rule that raises a change notification on every property set and converts
 * to and from DeploymentRuleDTO. Three constructors cover three cases: a customer rule with a
 * given sort order, a template with customer and sort order fixed at 0, and a rule loaded from a
 * DTO. Only the DTO constructor sets I3D. Clone copies a rule through ToDto and the DTO
 * constructor, then resets I3D to 0 and assigns a new customer and sort order.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules;
using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.Entities
{
    public class DeploymentRule : PropertyChangedBase
    {
        private int _customerI3D;
        private bool _everySoftware;
        private bool _forServers;
        private bool _forWorkstations;
        private int _i3D;
        private bool _isTemplate;
        private string _name;
        private DeploymentRuleType _ruleType;
        private int _sortOrder;

        /// <summary>
        /// Customer rule form. I3D keeps its default of 0, EverySoftware starts false and
        /// IsTemplate is false.
        /// </summary>
        public DeploymentRule(
            int customerI3D,
            string name,
            bool forServers,
            bool forWorkstations,
            DeploymentRuleType ruleType,
            int sortOrder)
        {
            CustomerI3D = customerI3D;
            Name = name;
            ForServers = forServers;
            ForWorkstations = forWorkstations;
            RuleType = ruleType;
            EverySoftware = false;
            SortOrder = sortOrder;
            IsTemplate = false;
        }

        /// <summary>
        /// Template form. With no customer parameter, CustomerI3D and SortOrder are fixed at 0 and
        /// IsTemplate is true. EverySoftware starts false, as in the other constructor.
        /// </summary>
        public DeploymentRule(string name, bool forServers, bool forWorkstations, DeploymentRuleType ruleType)
        {
            CustomerI3D = 0;
            Name = name;
            ForServers = forServers;
            ForWorkstations = forWorkstations;
            RuleType = ruleType;
            EverySoftware = false;
            SortOrder = 0;
            IsTemplate = true;
        }

        /// <summary>
        /// The only constructor that takes I3D, EverySoftware and IsTemplate from outside. It
        /// copies all nine DTO fields.
        /// </summary>
        public DeploymentRule(DeploymentRuleDTO dto)
        {
            I3D = dto.I3D;
            CustomerI3D = dto.CustomerI3D;
            Name = dto.Name;
            ForServers = dto.ForServers;
            ForWorkstations = dto.ForWorkstations;
            RuleType = dto.RuleType;
            EverySoftware = dto.EverySoftware;
            SortOrder = dto.SortOrder;
            IsTemplate = dto.IsTemplate;
        }

        /// <summary>
        /// Like every setter here, this raises a notification on each assignment, even when the
        /// value is unchanged and during construction.
        /// </summary>
        public int I3D
        {
            get => _i3D;
            set
            {
                _i3D = value;
                this.NotifyOfPropertyChange(nameof(I3D));
            }
        }

        public int CustomerI3D
        {
            get => _customerI3D;
            set
            {
                _customerI3D = value;
                this.NotifyOfPropertyChange(nameof(CustomerI3D));
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                this.NotifyOfPropertyChange(nameof(Name));
            }
        }

        public bool ForServers
        {
            get => _forServers;
            set
            {
                _forServers = value;
                this.NotifyOfPropertyChange(nameof(ForServers));
            }
        }

        public bool ForWorkstations
        {
            get => _forWorkstations;
            set
            {
                _forWorkstations = value;
                this.NotifyOfPropertyChange(nameof(ForWorkstations));
            }
        }

        public DeploymentRuleType RuleType
        {
            get => _ruleType;
            set
            {
                _ruleType = value;
                this.NotifyOfPropertyChange(nameof(RuleType));
            }
        }

        public bool EverySoftware
        {
            get => _everySoftware;
            set
            {
                _everySoftware = value;
                this.NotifyOfPropertyChange(nameof(EverySoftware));
            }
        }

        public int SortOrder
        {
            get => _sortOrder;
            set
            {
                _sortOrder = value;
                this.NotifyOfPropertyChange(nameof(SortOrder));
            }
        }

        public bool IsTemplate
        {
            get => _isTemplate;
            set
            {
                _isTemplate = value;
                this.NotifyOfPropertyChange(nameof(IsTemplate));
            }
        }

        /// <summary>
        /// Round-trips through ToDto so that every field is copied, then overrides three values in
        /// the initializer. Example: cloning a template with I3D 7 for customer 12 at sort order 3
        /// gives I3D 0, CustomerI3D 12, SortOrder 3, and IsTemplate still true.
        /// </summary>
        public DeploymentRule Clone(int customerI3D, int sortOrder)
        {
            DeploymentRule rule = new DeploymentRule(ToDto())
            {
                I3D = 0,
                CustomerI3D = customerI3D,
                SortOrder = sortOrder
            };

            return rule;
        }

        /// <summary>
        /// Builds a new DTO from the current property values. The DTO constructor reads back
        /// exactly these nine fields, so new DeploymentRule(rule.ToDto()) reproduces the rule,
        /// which Clone relies on.
        /// </summary>
        public DeploymentRuleDTO ToDto()
        {
            return new DeploymentRuleDTO
            {
                I3D = I3D,
                CustomerI3D = CustomerI3D,
                Name = Name,
                ForServers = ForServers,
                ForWorkstations = ForWorkstations,
                RuleType = RuleType,
                EverySoftware = EverySoftware,
                SortOrder = SortOrder,
                IsTemplate = IsTemplate
            };
        }
    }
}
