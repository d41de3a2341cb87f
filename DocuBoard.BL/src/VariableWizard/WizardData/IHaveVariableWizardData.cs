namespace DocuBoard.BL.VariableWizard.WizardData
{
    /// <summary>
    /// Marks the data that wizard pages and actions push to each other.
    /// </summary>
    public interface IHaveVariableWizardData
    {
    }
}
