using System.Collections.Generic;

namespace DocuBoard.BL.VariableWizard.WizardData
{
    public class WizardActionsToRunData : IHaveVariableWizardData
    {
        #region Properties

        #region Data

        public List<VariableWizardEndAction> WizardActionsToRun { get; }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Unlike PreviousWizardActionsData, a null list is stored as is, so WizardActionsToRun may
        /// be null.
        /// </summary>
        public WizardActionsToRunData(List<VariableWizardEndAction> wizardActionsToRun)
        {
            WizardActionsToRun = wizardActionsToRun;
        }

        #endregion
    }
}
