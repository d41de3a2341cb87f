/*
 * Bundles a package version, its ordered installation-step view models and a vendor into one data
 * contract; all three properties are data members, so all three are serialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels;
using Bradefen.Data.WebServices.DocuBoard;


namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.Models
{
    [DataContract]
    public class OwnPackageModel
    {
        [DataMember]
        public DeployablePackageVersionDTO Version { get; set; }

        [DataMember]
        public List<OwnPackageStepViewModel> InstallationSteps { get; set; }
        [DataMember]
        public string Vendor { get; set; }


    }
}
