/*
 * Ties a deployment package, and optionally one of its versions, to a deployment rule under a
 * DeploymentRuleCondition. It raises a change notification on every property set and converts to
 * and from PackageToDeploymentRuleAssignmentDTO. Objects built with the parameter constructor
 * carry I3D 0, while those built from a DTO carry the DTO's I3D.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules;
using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.Entities
{
    public class PackageToDeploymentRuleAssignment : PropertyChangedBase
    {
        private int _i3D;
        private int _packageI3D;
        private DeploymentRuleCondition _ruleCondition;
        private int _ruleI3D;
        private int? _versionI3D;

        /// <summary>
        /// Creates an assignment with I3D left at 0. When versionI3D is omitted it is null, and the
        /// condition argument is stored as RuleCondition.
        /// </summary>
        public PackageToDeploymentRuleAssignment(
            int ruleI3D,
            int packageI3D,
            DeploymentRuleCondition condition,
            int? versionI3D = null)
        {
            RuleI3D = ruleI3D;
            PackageI3D = packageI3D;
            VersionI3D = versionI3D;
            RuleCondition = condition;
        }

        /// <summary>
        /// Takes all five fields from the DTO, including I3D and a possibly null VersionI3D.
        /// </summary>
        public PackageToDeploymentRuleAssignment(PackageToDeploymentRuleAssignmentDTO dto)
        {
            I3D = dto.I3D;
            RuleI3D = dto.RuleI3D;
            PackageI3D = dto.PackageI3D;
            VersionI3D = dto.VersionI3D;
            RuleCondition = dto.RuleCondition;
        }

        /// <summary>
        /// Reverse of the DTO constructor: the same five properties go into a new DTO, so a round
        /// trip keeps every value.
        /// </summary>
        public PackageToDeploymentRuleAssignmentDTO ToDto()
        {
            return new PackageToDeploymentRuleAssignmentDTO
            {
                I3D = I3D,
                RuleI3D = RuleI3D,
                PackageI3D = PackageI3D,
                VersionI3D = VersionI3D,
                RuleCondition = RuleCondition
            };
        }

        /// <summary>
        /// Setters assign and notify without comparing against the old value, so every assignment
        /// raises PropertyChanged.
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

        public int RuleI3D
        {
            get => _ruleI3D;
            set
            {
                _ruleI3D = value;
                this.NotifyOfPropertyChange(nameof(RuleI3D));
            }
        }

        public int PackageI3D
        {
            get => _packageI3D;
            set
            {
                _packageI3D = value;
                this.NotifyOfPropertyChange(nameof(PackageI3D));
            }
        }

        /// <summary>
        /// Null when the assignment names no particular version. Neither constructor checks this
        /// value against PackageI3D.
        /// </summary>
        public int? VersionI3D
        {
            get => _versionI3D;
            set
            {
                _versionI3D = value;
                this.NotifyOfPropertyChange(nameof(VersionI3D));
            }
        }

        public DeploymentRuleCondition RuleCondition
        {
            get => _ruleCondition;
            set
            {
                _ruleCondition = value;
                this.NotifyOfPropertyChange(nameof(RuleCondition));
            }
        }
    }
}
