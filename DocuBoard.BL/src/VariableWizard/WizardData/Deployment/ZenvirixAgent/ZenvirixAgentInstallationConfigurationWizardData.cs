/*
 * Carries an alternative installation path and the first webservice URL as a data-contract wizard
 * payload. Both are read-only after construction and stored unchecked, so null or empty strings
 * pass through unchanged.
 */
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment.ZenvirixAgent
{
    [DataContract]
    public class ZenvirixAgentInstallationConfigurationWizardData : IHaveVariableWizardData
    {
        public ZenvirixAgentInstallationConfigurationWizardData(string alternativeInstallationPath, string webserviceUrl1)
        {
            AlternativeInstallationPath = alternativeInstallationPath;
            WebserviceUrl1 = webserviceUrl1;
        }

        [DataMember]
        public string AlternativeInstallationPath { get; }

        [DataMember]
        public string WebserviceUrl1 { get; }
    }
}
