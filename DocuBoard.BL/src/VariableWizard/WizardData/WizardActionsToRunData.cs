using System.Collections.Generic;
using System.Linq;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;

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

        /// <summary>
        /// The stored form of the actions for a scheduled task: each action's tag and payload;
        /// actions that are not stored (tag None) are left out.
        /// </summary>
        public WizardActionsContainer WizardActionsToRunDataToWizardActionsContainer()
        {
            var container = new WizardActionsContainer();
            container.Actions.AddRange((WizardActionsToRun ?? new List<VariableWizardEndAction>())
                .Select(action => action.ToSerializableEndAction())
                .Where(action => action != null && action.Item1 != SerializableEndActionType.None));
            return container;
        }
    }
}
