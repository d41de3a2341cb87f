/*
 * Reboot step model holding a delay in seconds, a message and a shutdown-only flag; these three
 * DataMember properties are what the base class writes into the step JSON.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.OwnDeployablePackage;
using System.Runtime.Serialization;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels
{
    [DataContract]
    public class OwnPackageRebootStepViewModel : OwnPackageStepViewModel
    {
        private int _secondsBeforeReboot;
        private string _message;
        private bool _shutdownOnly;

        [DataMember]
        public int SecondsBeforeReboot { get => _secondsBeforeReboot; set => Set(ref _secondsBeforeReboot, value); }

        [DataMember]
        public string Message { get => _message; set => Set(ref _message, value); }

        [DataMember]
        public bool ShutdownOnly { get => _shutdownOnly; set => Set(ref _shutdownOnly, value); }

        #region CTOR
        public OwnPackageRebootStepViewModel(DeployablePackageVersionStepDTO package)
            :base(package)
        {
            // Only this constructor sets the 30-second default; the parameterless one leaves the
            // delay at 0 and does not run the base DTO setup.
            SecondsBeforeReboot = 30;
        }

        public OwnPackageRebootStepViewModel() {}
        #endregion

        public override DeployablePackageStepKind StepKind => DeployablePackageStepKind.Reboot;

    }
}
