/*
 * Builds a page's list of wizard actions by fluent chaining: each Add call appends to a collection
 * the caller passes in and returns the builder, dependency calls link the newest action to an
 * earlier one, and EndConfigureActions hands control back to the page builder.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace DocuBoard.BL.VariableWizard
{
    public class
        VariableWizardActionFluent
    {
        private readonly VariableWizardPageFluent _pageConfiguration;
        private readonly ObservableCollection<VariableWizardAction> _variableWizardActions;

        public VariableWizardActionFluent(ObservableCollection<VariableWizardAction> variableWizardActions,
            VariableWizardPageFluent pageConfiguration)
        {
            _variableWizardActions = variableWizardActions;
            _pageConfiguration = pageConfiguration;
        }

        public VariableWizardActionFluent AddEndAction(VariableWizardEndAction endAction)
        {
            _variableWizardActions.Add(endAction);
            return this;
        }

        public VariableWizardActionFluent AddWithPageAction(VariableWizardWithPageAction withPageAction)
        {
            _variableWizardActions.Add(withPageAction);
            return this;
        }

        public VariableWizardActionFluent AddPreviousActionAsDependency()
        {
            // Links the newest action to the one added just before it, e.g. after adding A then B,
            // B depends on A; needs at least two actions, otherwise the index is out of range.
            var previousAction = _variableWizardActions[_variableWizardActions.Count - 2];
            AddDependencyForPreviousAction(previousAction);

            return this;
        }

        public VariableWizardActionFluent AddDependencyForPreviousAction(VariableWizardAction dependencyEndAction)
        {
            // Last() throws when the collection is empty.
            _variableWizardActions.Last().Dependencies.Add(dependencyEndAction);

            return this;
        }


        public VariableWizardPageFluent EndConfigureActions()
        {
            // Returns the page builder passed to the constructor, so the chain resumes at page
            // level.
            return _pageConfiguration;
        }
    }
}
