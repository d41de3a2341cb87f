using Caliburn.Micro;
using System.Runtime.Serialization;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.OwnDeployablePackage;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.Models;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels
{
    public class PowershellStepViewModel : OwnPackageStepViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PowershellStepViewModel"/> class.
        /// </summary>
        public PowershellStepViewModel(DeployablePackageVersionStepDTO step) : base(step)
        {
            PowershellStepModel = new PowershellStepModel();
        }

        /// <summary>
        /// Leaves PowershellStepModel null; intended for serialization, where the data member is
        /// filled afterwards.
        /// </summary>
        public PowershellStepViewModel()
        {
        }

        #region DataMember

        /// <summary>
        /// Gets or sets the powershell step model.
        /// </summary>
        /// <value>
        /// The powershell step model.
        /// </value>
        [DataMember]
        public PowershellStepModel PowershellStepModel { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Fixed kind, so this view model always represents a PowerShell step regardless of its
        /// DTO.
        /// </summary>
        public override DeployablePackageStepKind StepKind
        {
            get
            {
                return DeployablePackageStepKind.Powershell;
            }
        }

        #endregion


    }
}
