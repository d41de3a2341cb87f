/*
 * Serializable wizard data listing the asset management devices to analyse for authorization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.AuthorizationAnalysis
{
    [DataContract]
    public class AuthorizationAnalysisWizardData : IHaveVariableWizardData
    {
        public AuthorizationAnalysisWizardData(List<AssetManagementDeviceDTO> devices)
        {
            // The list reference is kept as passed, so the caller and this object share one list.
            DevicesToAnalyse = devices;
        }

        [DataMember]
        public List<AssetManagementDeviceDTO> DevicesToAnalyse { get; }
    }
}
