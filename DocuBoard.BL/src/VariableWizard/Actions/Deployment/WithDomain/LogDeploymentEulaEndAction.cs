/*
 * Records the user's EULA decisions as the closing step of a deployment wizard. Other wizard pages
 * push their data in, and this action keeps only the EULA acceptance data. When the main task
 * runs, it sends one save-log request per EULA version to the package version EULA service. It
 * reports a partial success if any save fails. The summary shows how many versions were logged, so
 * OnOtherPagePushData must have delivered the acceptance data before MainTask or GetTaskSummary
 * can produce anything.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Eula;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Deployment;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using TaldaLia.Bradefen.WebServices.RestRequests;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    public class LogDeploymentEulaEndAction : VariableWizardEndAction
    {
        private readonly IPackageVersionEulaService _packageVersionEulaService;
        /// <summary>
        /// Filled only by OnOtherPagePushData, and MainTask reads it without a null check.
        /// </summary>
        private AcceptEulaWizardData _acceptEulaWizardData;

        /// <summary>
        /// The base action gets its icon from the image service's text image and a localized page
        /// title.
        /// </summary>
        public LogDeploymentEulaEndAction(IPackageVersionEulaService packageVersionEulaService)
            : base(
                new BitmapImage(IoC.Get<IImageService>().Text),
                BradefenLocalization.Instance.GetLocalizedString(nameof(LogDeploymentEulaEndAction), "PageTitle"))
        {
            _packageVersionEulaService = packageVersionEulaService;
        }

        public override void OnOtherPagePushData(object sender,
            IHaveVariableWizardData wizardData)
        {
            // Data of any other type is ignored; if several acceptance objects arrive, the last
            // one pushed replaces the earlier ones.
            if (wizardData is AcceptEulaWizardData)
            {
                _acceptEulaWizardData = wizardData as AcceptEulaWizardData;
            }
        }

        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(nameof(LogDeploymentEulaEndAction), "MessageWorking"));

            // Each version, whether accepted or declined, is logged, because the request carries
            // the Accepted flag as it stands.
            foreach (var eulaVersion in _acceptEulaWizardData.EulaVersions)
            {
                var result = await _packageVersionEulaService.SaveAssetManagementVersionEulaLog(
                    new SaveAssetManagementVersionEulaLogRequest()
                    {
                        EulaAccepted = eulaVersion.Accepted,
                        PackageI3D = eulaVersion.PackageI3D,
                        VersionName = eulaVersion.VersionName,
                        VersionNumber = eulaVersion.Version,
                    });

                // A failed save cancels the task with a localized error and the PartialSuccess
                // state, not an outright failure.
                if (result.IsError)
                {
                    mainTaskResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(nameof(LogDeploymentEulaEndAction), "MessageErrorSaveEula"), null,
                        VariableWizardSuccessState.PartialSuccess);
                }
            }
        }

        public override InventorySummary GetTaskSummary()
        {
            // With no data pushed, or an empty version list, no summary entry is produced.
            if (_acceptEulaWizardData?.EulaVersions == null ||
                _acceptEulaWizardData.EulaVersions.Count == 0)
            {
                return null;
            }

            // The description fills the localized template with the version count, so three
            // versions put 3 into its placeholder.
            var result = new InventorySummary()
            {
                Name = PageResult.Module,
                Description = string.Format(
                    BradefenLocalization.Instance.GetLocalizedString(nameof(LogDeploymentEulaEndAction), "SummaryDescription"),
                    _acceptEulaWizardData.EulaVersions.Count),
                Image = PageResult.Image
            };

            return result;
        }
    }
}
