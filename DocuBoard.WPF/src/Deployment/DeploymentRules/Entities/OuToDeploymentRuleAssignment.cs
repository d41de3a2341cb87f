/*
 * Ties a deployment rule, referenced by RuleI3D, to an OU described by OuType plus an optional
 * CustomOuI3D and an optional AdOuGuid. It raises a change notification on every property set and
 * converts to and from OuToDeploymentRuleAssignmentDTO. Objects built with the parameter
 * constructor carry I3D 0, while those built from a DTO carry the DTO's I3D.
 */
using System;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules;
using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.Entities
{
    public class OuToDeploymentRuleAssignment : PropertyChangedBase
    {
        private Guid? _adOuGuid;
        private int? _customOuI3D;
        private int _i3D;
        private DeploymentRuleOuType _ouType;
        private int _ruleI3D;

        /// <summary>
        /// Creates an assignment with I3D left at 0. customOuI3D must be passed even when it is
        /// null, while adOuGuid may be omitted and is then null.
        /// </summary>
        public OuToDeploymentRuleAssignment(
            int ruleI3D,
            DeploymentRuleOuType ouType,
            int? customOuI3D,
            Guid? adOuGuid = null)
        {
            RuleI3D = ruleI3D;
            OuType = ouType;
            CustomOuI3D = customOuI3D;
            AdOuGuid = adOuGuid;
        }

        /// <summary>
        /// Takes all five fields from the DTO, including I3D.
        /// </summary>
        public OuToDeploymentRuleAssignment(OuToDeploymentRuleAssignmentDTO dto)
        {
            I3D = dto.I3D;
            RuleI3D = dto.RuleI3D;
            OuType = dto.OuType;
            CustomOuI3D = dto.CustomOuI3D;
            AdOuGuid = dto.AdOuGuid;
        }

        /// <summary>
        /// Reverse of the DTO constructor: the same five properties go into a new DTO, so a round
        /// trip keeps every value.
        /// </summary>
        public OuToDeploymentRuleAssignmentDTO ToDto()
        {
            return new OuToDeploymentRuleAssignmentDTO
            {
                I3D = I3D,
                RuleI3D = RuleI3D,
                OuType = OuType,
                CustomOuI3D = CustomOuI3D,
                AdOuGuid = AdOuGuid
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

        public DeploymentRuleOuType OuType
        {
            get => _ouType;
            set
            {
                _ouType = value;
                this.NotifyOfPropertyChange(nameof(OuType));
            }
        }

        /// <summary>
        /// Neither OU reference is required by the constructors, and neither is checked against
        /// OuType.
        /// </summary>
        public int? CustomOuI3D
        {
            get => _customOuI3D;
            set
            {
                _customOuI3D = value;
                this.NotifyOfPropertyChange(nameof(CustomOuI3D));
            }
        }

        public Guid? AdOuGuid
        {
            get => _adOuGuid;
            set
            {
                _adOuGuid = value;
                this.NotifyOfPropertyChange(nameof(AdOuGuid));
            }
        }
    }
}
