/*
 * After deployment, reads the Dalrotia device information, including its license data, from the
 * target over WMI using the pushed domain login. It then saves the pushed default configuration as
 * a device-specific entry through IAssetManagementDalrotiaService. OnOtherPagePushData collects
 * the login, the configuration and the target device, and MainTask requires all three. Only one
 * device is handled, so the list holds at most one entry and a save runs at most once. Save errors
 * are added to the task as messages and do not stop it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using DocuBoard.BL.InventoryServices;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Dalrotia;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Dalrotia;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common.Dalrotia;
using DocuBoard.Inventory.Implementation;
using DocuBoard.Inventory.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.BL.VariableWizard.Actions.Dalrotia
{
    /// <summary>
    /// Reads the Dalrotia licence data from the deployed device over WMI. It then stores the pushed
    /// default configuration for that device through IAssetManagementDalrotiaService.
    /// </summary>
    public class DalrotiaSaveLicenseHashesAfterDeployEndAction : VariableWizardEndAction
    {
        public DalrotiaSaveLicenseHashesAfterDeployEndAction(IImageService imageService) : base(new BitmapImage(imageService.Dalrotia), BradefenLocalization.Instance.GetLocalizedString("Dalrotia.DalrotiaSaveLicenseHashesAfterDeployFinishAction.Title", "Save Dalrotia Licence Hashes"))
        {
            
        }

        private InventoryWizardPageDomainLoginSelected _domainLoginData;
        /// <summary>
        /// Holds only the DefaultConfiguration of the pushed page; that page's per-device
        /// configurations are not used here.
        /// </summary>
        private AssetManagementDalrotiaConfigurationDTO _configuration;
        private InventoryCurrentDeviceWizardData _currentDeviceToDeploy;
        /// <summary>
        /// Pushed objects are matched by type and stored. Each match returns early, and any other
        /// type is ignored.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageDomainLoginSelected wizardPageDomainLogin)
            {
                var loginData = wizardData as InventoryWizardPageDomainLoginSelected;
                _domainLoginData = loginData;
                return;
            }

            if (wizardData is InventoryWizardPageDalrotiaConfigurationInformation configuration)
            {
                _configuration = configuration.DefaultConfiguration;
                return;
            }

            if (wizardData is InventoryCurrentDeviceWizardData deviceWizardData)
            {
                _currentDeviceToDeploy = deviceWizardData;
            }
        }
        
        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            //Create the message content
            mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("DalrotiaDeploy.Service.SendLicenseHashes.Started.Message", "Sending license informations"));
            List<AssetManagementDalrotiaDeviceInformationDTO> deviceWithHashList = new List<AssetManagementDalrotiaDeviceInformationDTO>();
            DalrotiaDeviceInformationHelper dalrotiaDeviceInformationHelper = new DalrotiaDeviceInformationHelper(new InventoryLogger(), new InventoryLocalizationService());
            var device = _currentDeviceToDeploy.Device;
            // The WMI scope is built from the domain login and the device ShortName, and a path
            // taken from TempValues is passed along to the helper.
            var deviceResult = await dalrotiaDeviceInformationHelper.GetDalrotiaDeviceInformation(new ManagementScopeHelper(_domainLoginData.Domain, _domainLoginData.Username, _domainLoginData.Password, device.ShortName), token, TempValues.Get(("DalrotiaProgramDataSecureProtectedPath")), false);
            // Only Data is used. When Data is null, the list stays empty and both save loops do
            // nothing, without adding any error message.
            AssetManagementDalrotiaDeviceInformationDTO deviceWithHash = deviceResult.Data;
            if (deviceWithHash != null)
            {
                // The wizard's device id is written onto the information object, so the loops
                // below can tie the configuration to this device.
                deviceWithHash.DeviceI3D = device.I3D;
                deviceWithHashList.Add(deviceWithHash);
            }
            mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("DalrotiaDeploy.Service.SendLicenseHashes.Progress.Message", "sending license informations"));
            // Progress is set to 80 percent before saving, and nothing after this raises it.
            mainTaskResult.UpdateProgressInPercent(80);
            //Take the configuration as template for each clients, only one entry is possible with just one license key
            if (_configuration.IsTemplate)
            {
                foreach (AssetManagementDalrotiaDeviceInformationDTO retOrder in deviceWithHashList)
                {
                    // The changes are made through config, but the list sent to the service is
                    // built from _configuration; both refer to the same object when the DTO is a
                    // class.
                    AssetManagementDalrotiaConfigurationDTO config = _configuration;
                    config.I3D = 0;
                    config.DeviceI3D = retOrder.DeviceI3D;
                    config.IsTemplate = false;
                    var res = await IoC.Get<IAssetManagementDalrotiaService>().SaveOrUpdateAssetManagementDalrotiaConfigurations(_configuration.ObjectToList());

                    if (res.IsError)
                    {
                        // Errors are collected on the task result, and the loop carries on.
                        mainTaskResult.AddErrorMessage(res.Message);
                    }

                }

            }
            //Save configuration for each client
            else
            {
                foreach (AssetManagementDalrotiaDeviceInformationDTO retOrder in deviceWithHashList)
                {
                    AssetManagementDalrotiaConfigurationDTO config = _configuration;
                    config.I3D = 0;
                    config.DeviceI3D = retOrder.DeviceI3D;
                    config.IsTemplate = false;
                    config.TemplateName = null;
                    var res = await IoC.Get<IAssetManagementDalrotiaService>().SaveOrUpdateAssetManagementDalrotiaConfigurations(_configuration.ObjectToList());

                    if (res.IsError)
                    {
                        mainTaskResult.AddErrorMessage(res.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Create an dalrotia summary for the current task to display later on.
        /// </summary>
        public override InventorySummary GetTaskSummary()
        {
            // Returns no summary until a target device has been pushed.
            if (_currentDeviceToDeploy == null)
                return null;
            return new InventorySummary
            {
                Image = PageResult.Image,
                Name = BradefenLocalization.Instance.GetLocalizedString("DalrotiaSaveLicenseHashesAfterDeploy.Task.Title", "Save Dalrotia License Hashes"),
                Description = BradefenLocalization.Instance.GetLocalizedString("Dalrotia.DalrotiaSaveLicenseHashesAfterDeployFinishAction.Description", "Was saved successfully")
            };
        }

        public override Tuple<DocuBoard.BL.VariableWizard.SerializableEndActions.General.SerializableEndActionType, string> ToSerializableEndAction()
        {
            return null;
        }
        public void SetData()
        { }
    }

}
