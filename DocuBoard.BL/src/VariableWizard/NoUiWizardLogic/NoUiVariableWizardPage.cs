/*
 * Passes an empty BitmapImage and the IHaveVariableWizardData type to the base page, and ignores
 * any data pushed from other pages.
 */
using System.Windows.Media.Imaging;
using DocuBoard.BL.VariableWizard.WizardData;

namespace DocuBoard.BL.VariableWizard.NoUiWizardLogic;

public class NoUiVariableWizardPage : VariableWizardPage
{
    public NoUiVariableWizardPage() : base(new BitmapImage(), typeof(IHaveVariableWizardData))
    {
    }

    protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
    {
    }
}
