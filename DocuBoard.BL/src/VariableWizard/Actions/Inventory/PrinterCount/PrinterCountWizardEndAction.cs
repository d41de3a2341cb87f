using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;
using DocuBoard.BL.Localization;
using DocuBoard.BL.SNMP.PrinterCount;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.PrinterCount;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TaldaLia.Bradefen.WebServices.Entities.ClickCounter;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory.PrinterCount
{
    /// <summary>
    /// Wizard end action that reads the chosen counters of every printer through SNMP and saves
    /// each value read as a click counter.
    /// </summary>
    public class PrinterCountWizardEndAction : VariableWizardEndAction
    {
        private readonly IAssetManagementServerService _serverService;
        private readonly PrinterCountLogic _printerCountLogic = new PrinterCountLogic();

        private PrinterCountWizardData _printerCountInformations;
        private CustomerWithOrder _userSelectedCustomer;
        private int? _selectedCustomerSiteI3D;

        public PrinterCountWizardEndAction(IImageService imageService, IAssetManagementServerService serverService)
            : base(new BitmapImage(imageService.PrinterCountColor),
                BradefenLocalization.Instance.GetLocalizedString("PrinterCountWizardEndAction_Module", "Printer counters"))
        {
            _serverService = serverService;
        }

        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is PrinterCountWizardData printerCountWizardData)
            {
                _printerCountInformations = printerCountWizardData;
            }
            else if (wizardData is InventoryWizardPageCustomerSelected customerSelected)
            {
                _userSelectedCustomer = customerSelected.Customer;
                _selectedCustomerSiteI3D = customerSelected.SiteI3D;
            }
        }

        /// <summary>
        /// A printer whose counters cannot all be read or saved ends as an error; the others go on.
        /// The task ends as an error when no printer succeeded, as a warning when some failed.
        /// </summary>
        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            var printers = _printerCountInformations?.Printers ?? new List<PrinterCountRange>();
            mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("PrinterCountWizardEndAction_Reading", "Reading printer counters..."), 0);

            var printerResults = printers.Select(x => mainTaskResult.CreateSubResult(x.DeviceName ?? x.IPAddress,
                BradefenLocalization.Instance.GetLocalizedString("Common_Waiting", "Queued"), true)).ToList();

            for (int i = 0; i < printers.Count; i++)
            {
                token.ThrowIfCancellationRequested();
                PrinterCountRange printer = printers[i];
                VariableWizardTaskResult printerResult = printerResults[i];
                List<PrinterCounterModelConfiguration> configs = (printer.SelectedConfigs ?? new List<object>()).Select(ToConfiguration).Where(x => x != null).ToList();

                if (configs.Count == 0)
                {
                    printerResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString("PrinterCountWizardEndAction_NoCounter", "No counter chosen."));
                    continue;
                }

                foreach (PrinterCounterModelConfiguration config in configs)
                {
                    string value = await Task.Run(() => _printerCountLogic.GetDataThroughOid(printer.IPAddress, printer.Community, config.CounterOID), token);
                    if (value == null)
                    {
                        printerResult.AddErrorMessage($"{config.Mode}: {config.CounterOID}");
                        continue;
                    }

                    var saveResult = await _serverService.SaveClickCounter(new DeviceClickCounterUnassignedDTO
                    {
                        PrinterI3D = printer.PrinterI3D,
                        CustomerI3D = _userSelectedCustomer.Customer.I3D,
                        CounterType = config.Mode.ToString(),
                        CounterValue = value,
                        ScanDate = DateTime.Now
                    });

                    if (saveResult.IsError)
                    {
                        printerResult.AddErrorMessage(saveResult.Message);
                    }
                }

                if (printerResult.DetailMessages.Count > 0)
                {
                    printerResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString("PrinterCountWizardEndAction_PrinterError", "Not every counter could be read or saved."));
                }
                else
                {
                    printerResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("PrinterCountWizardEndAction_PrinterFinished", "Counters saved."));
                }
            }

            int failed = printerResults.Count(x => x.SuccessState == VariableWizardSuccessState.Error);
            if (printerResults.Count == 0 || failed == printerResults.Count)
            {
                mainTaskResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString("PrinterCountWizardEndAction_Failed", "No printer counter could be saved."));
            }
            else if (failed > 0)
            {
                mainTaskResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString("PrinterCountWizardEndAction_PartlyFailed", "Not every printer counter could be saved."), null, VariableWizardSuccessState.Warning);
            }
            else
            {
                mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("PrinterCountWizardEndAction_Finished", "Printer counters saved."));
            }
        }

        /// <summary>
        /// The page holds the chosen counters as objects; after a stored run they come back as JSON.
        /// </summary>
        private static PrinterCounterModelConfiguration ToConfiguration(object config)
        {
            return config switch
            {
                PrinterCounterModelConfiguration configuration => configuration,
                JObject json => new PrinterCounterModelConfiguration(json.ToObject<PrinterCounterModelConfigurationDTO>()),
                _ => null
            };
        }

        public override InventorySummary GetTaskSummary()
        {
            if (_printerCountInformations?.Printers == null || _printerCountInformations.Printers.Count == 0)
            {
                return null;
            }

            return new InventorySummary
            {
                Name = PageResult.Module,
                Image = PageResult.Image,
                Description = string.Format(BradefenLocalization.Instance.GetLocalizedString("PrinterCountWizardEndAction_Summary", "{0} printers are read."),
                    _printerCountInformations.Printers.Count)
            };
        }

        public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            return new Tuple<SerializableEndActionType, string>(SerializableEndActionType.PrinterCount, JsonConvert.SerializeObject(new SerializableEndActionPrinterCount
            {
                Data = _printerCountInformations,
                Customer = _userSelectedCustomer,
                CustomerSiteI3D = _selectedCustomerSiteI3D
            }));
        }

        /// <summary>
        /// Restores the state written by ToSerializableEndAction, for a stored run.
        /// </summary>
        public void SetData(SerializableEndActionPrinterCount data)
        {
            _userSelectedCustomer = data.Customer;
            _printerCountInformations = data.Data;
            _selectedCustomerSiteI3D = data.CustomerSiteI3D;
        }
    }
}
