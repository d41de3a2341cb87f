using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.Contracts.Images;

namespace DocuBoard.BL.VariableWizard
{
    /// <summary>
    /// End action of a test task: it carries no data and only reports that the task ran, so a
    /// scheduled task can be checked without touching any device.
    /// </summary>
    public class TestVariableWizardEndAction : VariableWizardEndAction
    {
        public TestVariableWizardEndAction(IImageService imageService)
            : base(new BitmapImage(imageService.Text),
                BradefenLocalization.Instance.GetLocalizedString("TestVariableWizardEndAction_Module", "Test"))
        {
        }

        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
        }

        protected override Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();
            mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("TestVariableWizardEndAction_Finished", "Test task executed."));

            return Task.CompletedTask;
        }

        public override InventorySummary GetTaskSummary()
        {
            return new InventorySummary
            {
                Name = PageResult.Module,
                Image = PageResult.Image,
                Description = BradefenLocalization.Instance.GetLocalizedString("TestVariableWizardEndAction_Summary", "Runs a test task.")
            };
        }

        public override System.Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            return new System.Tuple<SerializableEndActionType, string>(SerializableEndActionType.Test, null);
        }
    }
}
