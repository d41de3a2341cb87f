/*
 * Wizard data naming the page whose ability to start tasks changed; the page is fixed after
 * construction.
 */
namespace DocuBoard.BL.VariableWizard.WizardData
{
    public class VariableWizardPageCanStartTasksChanged : IHaveVariableWizardData
    {
        #region Properties

        public VariableWizardPage Page { get; private set; }

        public VariableWizardPageCanStartTasksChanged(VariableWizardPage page) => Page = page;

        #endregion
    }
}
