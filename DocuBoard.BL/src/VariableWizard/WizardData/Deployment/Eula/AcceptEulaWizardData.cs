/*
 * Wraps the EULA versions that are to be accepted as a data-contract wizard payload.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment.Eula
{
    [DataContract]
    public class AcceptEulaWizardData : IHaveVariableWizardData
    {
        public AcceptEulaWizardData(EulaVersion[] eulaVersions)
        {
            // Copies the array into a new list, so the list is separate from the caller's array. A
            // null array throws here.
            EulaVersions = new List<EulaVersion>(eulaVersions);
        }

        [DataMember]
        public List<EulaVersion> EulaVersions { get; private set; }
    }
}
