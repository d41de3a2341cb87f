/*
 * Inventories SQL Server hosts for the customer chosen in the wizard. Instead of looping per
 * device, MainTask passes the whole server list and the optional domain login to
 * SqlInventoryHelper in one call. It then saves what comes back in sequence: each server, then its
 * instances linked by the server's stored I3D, then each instance's databases linked by the stored
 * instance's I3D. The customer and site are stamped on every server before saving.
 * ToSerializableEndAction and SetData write and restore the four captured fields.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using DocuBoard.BL.InventoryServices;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.MsSql;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.SqlServerInstance.Contracts;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Inventory.Implementation.Services;
using Newtonsoft.Json;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory.MsSql
{
    public class MsSqlInventoryWizardEndAction : VariableWizardEndAction
    {
        private readonly IImageService _imageService;
        private readonly ISqlServerinstance _sqlServerinstance;
        private readonly IAssetManagementSqlServerService _sqlServerService;
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;
        private MsSqlInventoryWizardData _msSqlInventoryInformation;
        private int? _selectedCustomerSiteI3D;
        private CustomerWithOrder _userSelectedCustomer;

        /// <summary>
        /// Keeps the image service for SqlInventoryHelper, and hands the SQL Server image plus the
        /// localized name and description to the base.
        /// </summary>
        public MsSqlInventoryWizardEndAction(IImageService imageService, ISqlServerinstance sqlServerinstance,
            IAssetManagementSqlServerService sqlServerService)
            : base(new BitmapImage(imageService.SqlServer),
                BradefenLocalization.Instance.GetLocalizedString(nameof(InventorySqlServerName),
                    nameof(InventorySqlServerNameDescription)))
        {
            _imageService = imageService;
            _sqlServerinstance = sqlServerinstance;
            _sqlServerService = sqlServerService;
        }

        /// <summary>
        /// Chooses the field to set by the pushed data's type. Unknown types are ignored, and a
        /// repeat push replaces the earlier value.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is MsSqlInventoryWizardData sqlWizardData)
            {
                _msSqlInventoryInformation = sqlWizardData;
            }
            else if (wizardData is InventoryWizardPageCustomerSelected customerSelectedPageData)
            {
                _userSelectedCustomer = customerSelectedPageData.Customer;
                _selectedCustomerSiteI3D = customerSelectedPageData.SiteI3D;
            }
            else if (wizardData is InventoryWizardPageDomainLoginSelected adCredentials)
            {
                _adDomainCredentials = adCredentials;
            }
        }

        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            mainTaskResult.UpdateWorkingMessage(
                BradefenLocalization.Instance.GetLocalizedString(nameof(InventorySqlServer),
                    nameof(InventorySqlServerDescription)));

            // Each run creates a fresh helper with its own InventoryLogger. CreateTaskResult
            // receives the main result before GetSqlInformation is called.
            SqlInventoryHelper iisInventoryHelper =
                new SqlInventoryHelper(_imageService, BradefenLocalization.Instance, new InventoryLogger());
            iisInventoryHelper.CreateTaskResult(mainTaskResult);

            // If no domain login page pushed data, empty strings rather than null are sent for the
            // domain, user and password.
            var result = await iisInventoryHelper.GetSqlInformation(_msSqlInventoryInformation.SqlServerToInventory,
                _adDomainCredentials?.Domain ?? string.Empty, _adDomainCredentials?.Username ?? string.Empty,
                _adDomainCredentials?.Password ?? string.Empty, token);

            // Every returned server gets the chosen customer and site before any save. This needs
            // the customer page's data, or it throws here.
            result.Data.ForEach(x => { x.CustomerI3D = _userSelectedCustomer.Customer.I3D; });
            result.Data.ForEach(x => { x.CustomerSiteI3D = _selectedCustomerSiteI3D; });

            foreach (var assetManagementSqlServer in result.Data)
            {
                // Servers are saved one at a time on this task, with no throttle and no parallel
                // work.
                var storedSqlServer = await _sqlServerService.SaveAssetManagementSqlServer(assetManagementSqlServer);
                foreach (var sqlInstance in assetManagementSqlServer.AssetManagementSQLInstanceList)
                {
                    if (sqlInstance.AssetManagementSQLDatabaseList != null && token.IsCancellationRequested)
                    {
                        continue;
                    }

                    // Each instance points at its server through the I3D returned from the
                    // server's save.
                    sqlInstance.SQLServerI3D = storedSqlServer.Data.I3D;
                    var storedSqlInstance = await _sqlServerService.SaveAssetManagementSqlInstance(sqlInstance);
                    // Databases are saved only when the instance save returned data and the
                    // instance has a database list.
                    if (storedSqlInstance.Data != null && sqlInstance.AssetManagementSQLDatabaseList != null)
                    {
                        foreach (var database in sqlInstance.AssetManagementSQLDatabaseList)
                        {
                            // Each database is linked to its saved instance's I3D before it is
                            // saved.
                            database.SQLInstanceI3D = storedSqlInstance.Data.I3D;
                            await _sqlServerService.SaveAssetManagementSqlDatabase(database);
                        }
                    }
                }
            }

            mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString(nameof(Ok),
                nameof(OkTooltip)));
        }

        public override InventorySummary GetTaskSummary()
        {
            // There is no summary when no SQL server is listed, including before the page has
            // pushed data.
            if (_msSqlInventoryInformation?.SqlServerToInventory == null ||
                _msSqlInventoryInformation.SqlServerToInventory.Count == 0)
            {
                return null;
            }

            // The server count is formatted into the localized text as argument {0}.
            InventorySummary inventorySummary = new InventorySummary
            {
                Name = PageResult.Module, Image = PageResult.Image,
                Description = string.Format(
                    BradefenLocalization.Instance.GetLocalizedString(nameof(InventorySqlServerSummary),
                        nameof(InventorySqlServerSummaryPlural)),
                    _msSqlInventoryInformation.SqlServerToInventory.Count)
            };

            return inventorySummary;
        }

        public override System.Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            // Holds the same four fields that SetData restores, under the MsSql end action type.
            SerializableEndActionMsSql data = new SerializableEndActionMsSql
            {
                AdCredentials = _adDomainCredentials,
                Data = _msSqlInventoryInformation,
                Customer = _userSelectedCustomer,
                CustomerSiteI3D = _selectedCustomerSiteI3D
            };
            string jsonData = JsonConvert.SerializeObject(data);
            return new System.Tuple<SerializableEndActionType, string>(
                SerializableEndActionType.MsSqlInventoryWizardEndAction, jsonData);
        }

        /// <summary>
        /// Restores every field written by ToSerializableEndAction, so MainTask can run without the
        /// wizard pages.
        /// </summary>
        public void SetData(SerializableEndActionMsSql data)
        {
            _userSelectedCustomer = data.Customer;
            _msSqlInventoryInformation = data.Data;
            _adDomainCredentials = data.AdCredentials;
            _selectedCustomerSiteI3D = data.CustomerSiteI3D;
        }
    }
}
