namespace DocuBoard.BL.VariableWizard.WizardData
{
    /// <summary>
    /// Wizard data that an end action reads to know what to inventory.
    /// </summary>
    public interface IHaveVariableWizardActionData : IHaveVariableWizardData
    {
    }
}
