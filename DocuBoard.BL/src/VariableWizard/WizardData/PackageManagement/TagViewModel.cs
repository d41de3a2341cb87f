using Bradefen.Data.WebServices.DocuBoard;

namespace DocuBoard.BL.VariableWizard.WizardData.PackageManagement
{
    /// <summary>
    /// A package's tag; it shows as its text.
    /// </summary>
    public class TagViewModel
    {
        public TagViewModel(DeployablePackageTagDTO tag)
        {
            Tag = tag.Tag;
        }

        public string Tag { get; }

        public override string ToString()
        {
            return Tag;
        }
    }
}
