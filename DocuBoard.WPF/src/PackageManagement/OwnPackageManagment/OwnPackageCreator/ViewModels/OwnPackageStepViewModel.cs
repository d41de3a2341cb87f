/*
 * Shared base for step view models: the DTO constructor copies the step's name and order and wraps
 * its condition, and GetDeployablePackageVersionStepDTO writes the current values back onto that
 * same DTO with a JSON copy of the derived model.
 */
using System.Runtime.Serialization;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.OwnDeployablePackage;
using Caliburn.Micro;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using Newtonsoft.Json;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels
{
    [DataContract]
    public abstract class OwnPackageStepViewModel : Screen
    {
        private DeployablePackageVersionStepDTO _step;
        private int _stepOrder;
        private string _stepName;
        private PackageVersionConditionViewModel _condition;

        [DataMember]
        public DeployablePackageVersionStepDTO Step { get => _step; set => Set(ref _step, value); }

        public string StepName { get => _stepName; set => Set(ref _stepName, value); }

        public int StepOrder { get => _stepOrder; set => Set(ref _stepOrder, value); }

        [DataMember]
        public PackageVersionConditionViewModel Condition { get => _condition; set => Set(ref _condition, value); }

        #region CTOR
        public OwnPackageStepViewModel(DeployablePackageVersionStepDTO step)
        {
            Step = step;
            StepName = Step.StepName;
            StepOrder = Step.StepOrder;
            Condition = new PackageVersionConditionViewModel(step.Condition);
        } 

        /// <summary>
        /// Leaves Step null, so Step must be assigned before GetDeployablePackageVersionStepDTO is
        /// called.
        /// </summary>
        public OwnPackageStepViewModel() { }
        #endregion

        public abstract DeployablePackageStepKind StepKind { get; }
        
        public DeployablePackageVersionStepDTO GetDeployablePackageVersionStepDTO()
        {
            // A null name falls back to the kind's enum name; a blank but non-null name is kept.
            Step.StepName = StepName ?? StepKind.ToString();
            Step.StepOrder = StepOrder;
            Step.StepKind = StepKind;
            // Json.NET honours DataContract here, so only DataMember members of the runtime
            // subclass are written, Step included; StepName and StepOrder are not.
            Step.StepJson = JsonConvert.SerializeObject(this);

            return Step;
        }
    }
}
