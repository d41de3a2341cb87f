/*
 * Carries the end actions recorded from earlier wizard runs as wizard data.
 */
using System.Collections.Generic;

namespace DocuBoard.BL.VariableWizard.WizardData
{
    public class PreviousWizardActionsData : IHaveVariableWizardData
    {
        #region Properties

        public List<VariableWizardEndAction> WizardActions { get; private set; }

        /// <summary>
        /// A null argument becomes an empty list, and the setter is private, so WizardActions is
        /// never null.
        /// </summary>
        public PreviousWizardActionsData(List<VariableWizardEndAction> wizardActions) => 
            WizardActions = wizardActions ?? new List<VariableWizardEndAction>();

        #endregion
    }
}
