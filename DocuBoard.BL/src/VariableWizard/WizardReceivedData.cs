/*
 * Wraps one piece of wizard data of any IHaveVariableWizardData type, such as
 * SnmpInventoryWizardData, with a WithoutSamePage flag; both stay settable after construction.
 */
using DocuBoard.BL.VariableWizard.WizardData;

namespace DocuBoard.BL.VariableWizard
{
    public class WizardReceivedData
    {
        #region Constructors

        public WizardReceivedData(IHaveVariableWizardData data, bool withoutSamePage)
        {
            Data = data;
            WithoutSamePage = withoutSamePage;
        }

        #endregion

        #region Properties

        public bool WithoutSamePage { get; set; }

        public IHaveVariableWizardData Data { get; set; }

        #endregion
    }
}
