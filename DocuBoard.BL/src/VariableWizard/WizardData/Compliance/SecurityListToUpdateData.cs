/*
 * Carries the security lists and compliance device lists that one wizard step hands on. The
 * constructor stores the caller's list references without copying, and the setters are private.
 */
using System.Collections.Generic;
using DocuBoard.BL.VariableWizard.WizardData.Compliance;

namespace DocuBoard.BL.VariableWizard.WizardData.Compliance
{
    public class SecurityListToUpdateData : IHaveVariableWizardData
    {
        public SecurityListToUpdateData( List<SecurityListViewModel> securityList, List<ComplianceListViewModel> devices)
        {
            SecurityList = securityList;
            Devices = devices;
        }
        
        public List<ComplianceListViewModel> Devices { get; private set; }
        
        public List<SecurityListViewModel> SecurityList { get; private set; }
    }
}
