/*
 * Produces the installer configuration for an agent deployment. An end action collects the
 * selected customer and the agent settings from pushed wizard data. It then requests an
 * installation token and the web service version, and writes both together with the settings as an
 * XML file into a new uniquely named folder. Finally it pushes that file as an additional file to
 * copy. A static generator does the XML serialization of the configuration class.
 */
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.ZenvirixAgent;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Login;
using DocuBoard.Contracts.Images;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using System.Xml;
using System.Xml.Serialization;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.Contracts.VariableWizard;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.ZenvirixAgent
{
    /// <summary>
    /// Serialized by XmlSerializer, so each public read-write property becomes a child element of
    /// the XML file.
    /// </summary>
    [Serializable]
    public class InstallationConfiguration
    {
        public string InstallationToken
        {
            get;
            set;
        }

        public string WebserviceUrl1
        {
            get;
            set;
        }

        public string AlternativeInstallationPath
        {
            get;
            set;
        }

        public string MonitoringVersion
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Needs a customer and a configuration pushed, or restored through
    /// SetDataAfterDeserialisation, before MainTask runs, because MainTask and GetInstallationToken
    /// read both without null checks.
    /// </summary>
    public class ZenvirixAgentConfigurationGenerationEndAction : VariableWizardEndAction
    {
        private InventoryWizardPageCustomerSelected _customer;
        private ZenvirixAgentInstallationConfigurationWizardData _configuration;
        private string _installerFilesPath;

        public ZenvirixAgentConfigurationGenerationEndAction(IImageService imageService) : base(new BitmapImage(imageService.Deployment), BradefenLocalization.Instance.GetLocalizedString(StringIds.Resources_DocuBoard_BL_VariableWizard_Actions_Deployment_ZenvirixAgents_Version_ZenvirixAgentConfigurationGenerationEndAction_ZenvirixAgentConfiguration, StringIds.FallbackEmpty))
        {
        }

        /// <summary>
        /// Keeps only the customer selection and the agent configuration; any other pushed data is
        /// ignored, and a later push of the same kind replaces the earlier one.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageCustomerSelected customerSelected)
            {
                _customer = customerSelected;
            }
            else if (wizardData is ZenvirixAgentInstallationConfigurationWizardData configurationWizardData)
            {
                _configuration = configurationWizardData;
            }
        }

        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            // The folder sits under the Windows directory with a new GUID as its name, so every
            // run writes into a separate folder.
            _installerFilesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), Guid.NewGuid().ToString());

            try
            {
                if (!Directory.Exists(_installerFilesPath))
                {
                    Directory.CreateDirectory(_installerFilesPath);
                }
            }
            catch (Exception e)
            {
                // Every failure path cancels the task with a negative result and returns at once,
                // so no file data is pushed.
                mainTaskResult.CancelTask(string.Format(BradefenLocalization.Instance.GetLocalizedString(StringIds.Resources_DocuBoard_BL_VariableWizard_Actions_Deployment_ZenvirixAgent_Version_ZenvirixAgentConfigurationGenerationEndAction_CouldNotCreateConfigurationFile, StringIds.FallbackEmpty), e.Message), null, VariableWizardSuccessState.NegativeSuccess);
                return;
            }

            var tokenResult = await GetInstallationToken();

            if (tokenResult.IsError)
            {
                mainTaskResult.CancelTask(string.Format(BradefenLocalization.Instance.GetLocalizedString(StringIds.Resources_DocuBoard_BL_VariableWizard_Actions_Deployment_ZenvirixAgent_Version_ZenvirixAgentConfigurationGenerationEndAction_CouldNotGenerateInstallationToken, StringIds.FallbackEmpty), tokenResult.Message), null, VariableWizardSuccessState.NegativeSuccess);
                return;
            }

            var monitoringVersion = await GetMonitoringVersion();

            if (monitoringVersion.IsError)
            {
                mainTaskResult.CancelTask(string.Format(BradefenLocalization.Instance.GetLocalizedString(StringIds.Resources_DocuBoard_BL_VariableWizard_Actions_Deployment_ZenvirixAgent_Version_ZenvirixAgentConfigurationGenerationEndAction_CouldNotRetrieveMonitoringVersion, StringIds.FallbackEmpty), monitoringVersion.Message), null, VariableWizardSuccessState.NegativeSuccess);
                return;
            }

            try
            {
                // The version passed here is later cut to three parts by the generator.
                ZenvirixAgentInstallerGenerator.CreateConfigurationFile(tokenResult.Data, monitoringVersion.Data, _configuration.WebserviceUrl1, _configuration.AlternativeInstallationPath, _installerFilesPath);
            }
            catch (Exception e)
            {
                mainTaskResult.CancelTask(string.Format(BradefenLocalization.Instance.GetLocalizedString(StringIds.Resources_DocuBoard_BL_VariableWizard_Actions_Deployment_ZenvirixAgent_Version_ZenvirixAgentConfigurationGenerationEndAction_CouldNotCreateConfigurationFile, StringIds.FallbackEmpty), e.Message), null, VariableWizardSuccessState.NegativeSuccess);
                return;
            }


            // Only the folder path and the fixed file name are pushed; a receiver joins them to
            // find the generated file.
            PushData(new DeploymentAdditionalFilesToCopyWizardData(new List<DeploymentAdditionalFileToCopy>
            {
                new DeploymentAdditionalFileToCopy
                {
                    LocalFilePath = _installerFilesPath,
                    LocalFileName = ZenvirixAgentInstallerGenerator.InstallerConfigurationFileName
                }
            }));

            mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString(StringIds.Resources_DocuBoard_BL_VariableWizard_Actions_Deployment_ZenvirixAgent_Version_ZenvirixAgentConfigurationGenerationEndAction_ConfigurationSuccessfullyGenerated, StringIds.FallbackEmpty));
        }

        private Task<Result<string>> GetInstallationToken()
        {
            // The token is valid for 24 hours from the local current time.
            return IoC.Get<ILoginTokenService>().GenerateNewInstallationToken(new GenerateNewInstallationTokenRequest()
            {
                CustomerI3D = _customer.Customer.Customer.I3D,
                ExpireDateTime = DateTime.Now.AddHours(24)
            });
        }

        /// <summary>
        /// Turns the version string from the web service into a Version; a service error is passed
        /// on as an error result with the same message.
        /// </summary>
        private async Task<Result<System.Version>> GetMonitoringVersion()
        {
            var webServiceVersion = await IoC.Get<IBradefenWebService>().GetWebServiceVersion();
            if (webServiceVersion.IsError)
            {
                return Result<System.Version>.AsError(webServiceVersion.Message);
            }

            return Result<System.Version>.AsSuccess(new System.Version(webServiceVersion.Data));
        }

        /// <summary>
        /// Returns null until both the customer and the configuration have been received, so no
        /// summary entry is shown before then.
        /// </summary>
        public override InventorySummary GetTaskSummary()
        {
            if (_customer == null || _configuration == null)
            {
                return null;
            }

            return new InventorySummary
            {
                Image = PageResult.Image,
                Name = BradefenLocalization.Instance.GetLocalizedString(StringIds.Resources_DocuBoard_BL_VariableWizard_Actions_Deployment_ZenvirixAgent_Version_ZenvirixAgentConfigurationGenerationEndAction_GetTaskSummaryName, StringIds.FallbackEmpty),
                Description = BradefenLocalization.Instance.GetLocalizedString(StringIds.Resources_DocuBoard_BL_VariableWizard_Actions_Deployment_ZenvirixAgent_Version_ZenvirixAgentConfigurationGenerationEndAction_GetTaskSummaryDescription, StringIds.FallbackEmpty),
            };
        }

        /// <summary>
        /// Fills the same two fields that OnOtherPagePushData would set, for an instance restored
        /// without receiving those pushes.
        /// </summary>
        public void SetDataAfterDeserialisation(ZenvirixAgentInstallationConfigurationWizardData configData, InventoryWizardPageCustomerSelected customer)
        {
            this._configuration = configData;
            this._customer = customer;
        }
    }

    public static class ZenvirixAgentInstallerGenerator
    {
        public const string InstallerConfigurationFileName = "Install.xml";
        /// <summary>
        /// Overwrites any existing Install.xml in the given folder, which must already exist.
        /// </summary>
        public static void CreateConfigurationFile(string installationToken, System.Version monitoringVersion, string webserviceUrl1, string alternativeInstallationPath, string installerFilesPath)
        {


            var configuration = new InstallationConfiguration()
            {
                AlternativeInstallationPath = alternativeInstallationPath,
                InstallationToken = installationToken,
                MonitoringVersion = monitoringVersion.ToString(3),
                WebserviceUrl1 = webserviceUrl1
            };

            var ns = new XmlSerializerNamespaces();
            // An empty prefix and namespace stop the serializer from writing the default xsi and
            // xsd namespace declarations on the root element.
            ns.Add("", "");

            XmlSerializer serializer = new XmlSerializer(typeof(InstallationConfiguration));
            using (FileStream fileStream = File.Create(Path.Combine(installerFilesPath, InstallerConfigurationFileName)))
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(fileStream))
                {
                    serializer.Serialize(xmlWriter, configuration, ns);
                }
            }
        }
    }


}
