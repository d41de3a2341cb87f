/*
 * Backs the query window of one report: it keeps the report view model and its ReportDataDTO,
 * loads the group's parameter table and the report's own FastReport parameters while it is built,
 * and mirrors the stored queries into QueryViewModels that both it and the report share. Commands
 * add, rename, delete and test queries, save or reset changes, and preview, print or design the
 * report. Preview, print and design all go through CanDesignPreview, which offers to save pending
 * edits first. Design runs every query, registers the results as a DataSet and opens the
 * FastReport designer; the designer's save event writes the edited layout back through the
 * connector. The Parameters table is serialized to XML for each query run, while preview and print
 * pass the same table as DTOs.
 */
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine;
using TaldaLia.Bradefen.WebServices.Entities.ReportEngine;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Controls.Reports.ReportManagement.UI.ReportEngine;
using Bradefen.Controls.Reports.ReportManagement.UI.ReportEngine.UserInputArea;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.UserInputArea;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Interfaces.BL;
using DevExpress.Mvvm;
using FastReport;
using FastReport.Data;
using FastReport.Design;
using FastReport.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine
{
    /// <summary>
    /// ViewModel for the <see cref="QueryWindow"/>
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CC0091:Use static method", Justification = "BindingCommands must be not static")]
    public class QueryWindowViewModel : Items.BaseReportViewModel
    {
        #region Fields

        /// <summary>
        /// Report view model whose Queries collection is the one this window edits and whose change
        /// tracking drives HasUnsavedChanges.
        /// </summary>
        private ReportViewModel _report;

        /// <summary>
        /// Stored report record: the serialized layout in ReportArray, the query DTOs and the
        /// identifiers used when saving.
        /// </summary>
        private ReportDataDTO _reportData;

        /// <summary>
        /// Value chosen for a boolean report parameter; only read and written through
        /// BoolParamValue.
        /// </summary>
        private string _boolParamValue;
        /// <summary>
        /// Choice list for boolean parameters, filled with "false" and "true" once the loaded
        /// report turns out to have its own parameters.
        /// </summary>
        private List<string> _boolParamValues;

        /// <summary>
        /// Parameter view models built from the server's stored parameters and merged with the
        /// parameters defined inside the report layout.
        /// </summary>
        private ObservableCollection<ReportDataParameterViewModel> _frParameters;
        /// <summary>
        /// Backing field for SelectedQuery; its getter falls back to the first query when this is
        /// null.
        /// </summary>
        private QueryViewModel _selectedQuery;
        /// <summary>
        /// Second list of the query view models built in GetQueries; other members use Queries (the
        /// report's collection) instead.
        /// </summary>
        private ObservableCollection<QueryViewModel> _queries;

        /// <summary>
        /// Group parameter table parsed from XML; it is serialized again for each query run and
        /// converted to DTOs for print and preview.
        /// </summary>
        private DataTable _parameters;
        /// <summary>
        /// True only when the loaded report layout defines its own parameters; it gates the
        /// parameter change check and the reset of expressions.
        /// </summary>
        private bool _hasSelfParameter;
        private bool _hasSelectedQuery;
        /// <summary>
        /// Cached copy of the report's flag; the HasUnsavedChanges getter overwrites it from Report
        /// on every read.
        /// </summary>
        private bool _hasUnsavedChanges;
        /// <summary>
        /// Set to false by the designer's open-dialog event and back to true by DesignerClosed; it
        /// drives ReportDesignCommand and CheckReport.
        /// </summary>
        private bool _canReportDesign;
        /// <summary>
        /// Delegates are stored in fields so the same instances are attached to the designer
        /// settings events in the constructor.
        /// </summary>
        private OpenSaveDialogEventHandler _openDialogHandler;
        private OpenSaveDialogEventHandler _saveDialogHandler;
        private OpenSaveReportEventHandler _saveReportHandler;
        private EventHandler _closeReportHandler;


        /// <summary>
        /// FastReport environment settings configured in the constructor: the designer may not load
        /// reports itself, shows in the taskbar and uses the ribbon UI.
        /// </summary>
        private EnvironmentSettings _frsettings;
        private bool _showReportPreviewButton;
        private bool _showPrinterButton;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the <see cref="Webservices.ReportEngine.ReportDataDTO"/>
        /// </summary>
        public ReportDataDTO ReportData
        {
            // The setter also raises a change for Queries and reselects the first query, so the
            // query list in the view follows the new data.
            get => _reportData;
            private set
            {
                SetProperty(ref _reportData, value);
                RaisePropertyChanged(nameof(Queries));
                SelectedQuery = Queries.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets the <see cref="Items.ReportViewModel"/>
        /// </summary>
        public ReportViewModel Report
        {
            get => _report;
            private set
            {
                // Queries forwards to Report.Queries, so replacing the report must refresh that
                // binding and reset the selection to the new report's first query.
                SetProperty(ref _report, value);
                RaisePropertyChanged(nameof(Queries));
                SelectedQuery = Queries.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets the report parameters linked to the report in the datbase
        /// </summary>
        public ObservableCollection<ReportDataParameterViewModel> FRParameters
        {
            get => _frParameters;
            set => SetProperty(ref _frParameters, value);
        }

        /// <summary>
        /// Gets the <see cref="Items.QueryViewModel"/> that are contained by the <see cref="ReportData"/>
        /// </summary>
        public ObservableCollection<QueryViewModel> Queries => Report.Queries;

        /// <summary>
        /// Gets if a query is selected
        /// </summary>
        public bool HasSelectedQuery
        {
            // Set from SelectedQuery's setter and from GetQueries, so it reflects either a real
            // selection or at least one query existing.
            get => _hasSelectedQuery;
            set => SetProperty(ref _hasSelectedQuery, value);
        }

        /// <summary>
        /// Gets the <see cref="Items.QueryViewModel"/> that is selected by the user
        /// </summary>
        public QueryViewModel SelectedQuery
        {
            get
            {
                // Lazily selects the first query of the report the first time the getter is read
                // with nothing chosen; with no queries it stays null.
                if (_selectedQuery is null)
                {
                    _selectedQuery = _report.Queries.FirstOrDefault();
                }
                return _selectedQuery;
            }
            set
            {
                // HasSelectedQuery only updates when SetProperty reports a real change, so setting
                // the same query again raises nothing.
                if (SetProperty(ref _selectedQuery, value))
                {
                    HasSelectedQuery = _selectedQuery != null;
                }
            }
        }

        /// <summary>
        /// Gets or sets the parameters of the report
        /// </summary>
        public DataTable Parameters
        {
            get => _parameters;
            set => SetProperty(ref _parameters, value);
        }

        /// <summary>
        /// Gets or sets the value if there are unsaved changes
        /// </summary>
        public override bool HasUnsavedChanges
        {
            get
            {
                // The report view model is the source of truth: whatever the setter stored is
                // replaced here by Report.HasUnsavedChanges.
                _hasUnsavedChanges = Report.HasUnsavedChanges;
                return _hasUnsavedChanges;
            }
            set => SetProperty(ref _hasUnsavedChanges, value);
        }

        /// <summary>
        /// Gets or sets if the report has a self defined parameter
        /// </summary>
        public bool HasSelfParameter
        {
            get => _hasSelfParameter;
            set => SetProperty(ref _hasSelfParameter, value);
        }

        public string BoolParamValue
        {
            get => _boolParamValue;
            set => SetProperty(ref _boolParamValue, value);
        }

        public List<string> BoolParamValues
        {
            get => _boolParamValues;
            set => SetProperty(ref _boolParamValues, value);
        }

        public bool ShowReportPreviewButton
        {
            get => _showReportPreviewButton;
            set => SetProperty(ref _showReportPreviewButton, value);
        }

        public bool ShowPrinterButton
        {
            get => _showPrinterButton;
            set => SetProperty(ref _showPrinterButton, value);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Gets the Command to add a new <see cref="Webservices.ReportEngine.ReportDataQueryDTO"/>
        /// </summary>
        public ICommand AddQueryCommand { get; }

        /// <summary>
        /// Gets the Command to test a <see cref="Webservices.ReportEngine.ReportDataQueryDTO"/>
        /// </summary>
        public ICommand TestQueryCommand { get; }

        /// <summary>
        /// Gets the Command to delete a <see cref="Webservices.ReportEngine.ReportDataQueryDTO"/>
        /// </summary>
        public ICommand DeleteQueryCommand { get; }

        /// <summary>
        /// Gets the Command to rename a <see cref="Webservices.ReportEngine.ReportDataQueryDTO"/>
        /// </summary>
        public ICommand RenameQueryCommand { get; }

        /// <summary>
        /// Gets the Command to save the <see cref="Items.ReportViewModel"/>
        /// </summary>
        public ICommand SaveReportCommand { get; }

        /// <summary>
        /// Gets the Command to reset the changes that are not saved on the <see cref="Items.ReportViewModel"/>
        /// </summary>
        public ICommand ResetReportCommand { get; }

        /// <summary>
        /// Gets the Command preview the currently used report
        /// </summary>
        public ICommand ReportPreviewCommand { get; }

        /// <summary>
        /// Gets the Command to call open the desinger for the currently used report
        /// </summary>
        public ICommand ReportDesignCommand { get; }

        /// <summary>
        /// Gets the Command to print the currently selected report
        /// </summary>
        public ICommand PrintReportCommand { get; }

        #endregion

        /// <summary>
        /// Builds the window's state in a fixed order: the layout parameters are loaded first, then
        /// the group parameter table, then the queries; the commands and designer hooks are wired
        /// last. The two flags let callers hide the preview and printer buttons.
        /// </summary>
        public QueryWindowViewModel(
            ReportViewModel report,
            ReportDataDTO reportData,
            IReportManagementConnector connector,
            IReportManagementConnectorDialogs connectorDialogs,
            bool showReportPreviewButton = true,
            bool showPrinterButton = true) : base(connector, connectorDialogs)
        {
            _report = report;
            _reportData = reportData;
            // Design is allowed until the designer raises its open-dialog event.
            _canReportDesign = true;
            FRParameters = new ObservableCollection<ReportDataParameterViewModel>();

            #region ReportData ReportParameters auslesen

            // Only a ReportArray longer than 300 bytes is parsed as a FastReport layout; shorter
            // arrays skip the report's own parameters entirely, so FRParameters stays empty and
            // HasSelfParameter stays false.
            if (_reportData.ReportArray.Length > 300)
            {
                var fr = GetReportFromData(_reportData);
                if (fr != null)
                {
                    // FillReportDataParameters is async void, so the constructor moves on while
                    // the server call for stored parameters is still pending.
                    FillReportDataParameters(fr, _reportData.ReportGroupToReportDataI3D);
                }
            }

            #endregion

            #region Parameter für den Report auslesen
            // Blocks on the connector call with .Result, because a constructor cannot await.
            Result<string> parTableResult = _connector.GetParameterTable(Report.ParentGroup.ReportGroup).Result;
            // Any status other than Successful shows the server message, and only Failed skips
            // parsing, so a status that is neither both shows the message and loads the table.
            if (parTableResult.Status != ResultStatus.Successful)
            {
                MessageBox.Show(parTableResult.Message);
            }
            if ((parTableResult.Status != ResultStatus.Failed))
            {
                Parameters = RestoreParametersTable(parTableResult.Data);
            }
            #endregion

            // Queries must exist before the commands are created, because SelectedQuery and the
            // command handlers read Report.Queries.
            GetQueries();

            AddQueryCommand = new DelegateCommand(AddQuery);
            TestQueryCommand = new DelegateCommand(TestQuery);
            DeleteQueryCommand = new AsyncCommand(DeleteQuery);
            RenameQueryCommand = new DelegateCommand(RenameQuery);
            ResetReportCommand = new DelegateCommand(ResetReport);

            SaveReportCommand = new AsyncCommand(SaveReport);
            ReportPreviewCommand = new AsyncCommand(ReportPreview);
            // Design is guarded by CanReportDesign, so the command is disabled while
            // _canReportDesign is false after the designer's open-dialog event.
            ReportDesignCommand = new AsyncCommand(ReportDesign, CanReportDesign);
            PrintReportCommand = new AsyncCommand(PrintReport);
            cmdSaveReportParametrs = new AsyncCommand(SaveReportParametrs);

            _openDialogHandler = new OpenSaveDialogEventHandler(DesignerSettings_CustomOpenDialog);
            _saveDialogHandler = new OpenSaveDialogEventHandler(DesignerSettings_CustomSaveDialog);
            _saveReportHandler = new OpenSaveReportEventHandler(DesignerSettings_CustomSaveReport);
            _closeReportHandler = new EventHandler(DesignerSettings_CustomCloseDialog);

            // These settings go to FastReport's static Config, so the handlers attached here
            // belong to the process-wide designer settings and not to a single report instance.
            Config.WebMode = true;
            Config.DesignerSettings.CustomOpenDialog += _openDialogHandler;
            Config.DesignerSettings.CustomSaveDialog += _saveDialogHandler;
            // For the save and close handlers, any existing subscription of the same delegate is
            // removed first, so re-running this code for this instance cannot attach the handler
            // twice.
            Config.DesignerSettings.CustomSaveReport -= _saveReportHandler;
            Config.DesignerSettings.CustomSaveReport += _saveReportHandler;
            Config.DesignerSettings.DesignerClosed -= _closeReportHandler;
            Config.DesignerSettings.DesignerClosed += _closeReportHandler;

            _frsettings = new EnvironmentSettings();
            // The designer may not load another report file itself; loading is steered through the
            // open-dialog handler, which cancels it.
            _frsettings.DesignerSettings.Restrictions.DontLoadReport = true;
            _frsettings.ReportSettings.ShowProgress = true;
            _frsettings.DesignerSettings.ShowInTaskbar = true;
            _frsettings.UseRibbonUI = true;

            ShowReportPreviewButton = showReportPreviewButton;
            ShowPrinterButton = showPrinterButton;
        }

        /// <summary>
        /// Parses a DataTable from an XML string, naming it "tblParams". Both the group parameter
        /// table and query results returned by the server go through here; XML that does not match
        /// what ReadXml expects makes it throw.
        /// </summary>
        private DataTable RestoreParametersTable(string parameters)
        {
            var tbl = new DataTable();
            tbl.TableName = "tblParams";
            tbl.ReadXml(new StringReader(parameters));
            return tbl;
        }

        /// <summary>
        /// Decodes ReportArray as UTF-8 text into a FastReport Report. The record's I3D is stored
        /// as a string in ReportInfo.Tag so the designer's save handler can match the edited report
        /// back to this record. Any exception shows a message box and returns null.
        /// </summary>
        private Report GetReportFromData(ReportDataDTO reportData)
        {
            try
            {
                var reportAsString = Encoding.UTF8.GetString(reportData.ReportArray);
                Report report = FastReport.Report.FromString(reportAsString);
                report.ReportInfo.Tag = reportData.I3D.ToString();
                report.FileName = reportData.Name;

                return report;
            }
            catch (Exception ex)
            {
                _connectorDialogs.ShowMessageBox(
                    Resources.LocalizedStrings.SupportLevelManagementViewModel_SaveAsync_Achtung,
                    ex.Message,
                    MessageBoxButton.OK);
                return null;
            }
        }

        /// <summary>
        /// Merges the parameters defined inside the report layout into the stored list, matching by
        /// Name. Example: the layout has A and B and the server has only A; A keeps its stored
        /// expression (now taken as the original) and gets the layout's type, while B is added with
        /// the layout's expression and EmployeeI3D 0.
        /// </summary>
        private void CheckReportDataParams(
                    ObservableCollection<ReportDataParameterViewModel> dbParameters,
                    List<ReportDataParameterViewModel> reportParameters)
        {
            foreach (var repParam in reportParameters)
            {
                if (dbParameters.Any(f => f.Name == repParam.Name))
                {
                    var parameter = dbParameters.Where(f => f.Name == repParam.Name).FirstOrDefault();
                    // Resets the baseline, so a stored expression that differs from the layout
                    // does not count as an unsaved change in FrParameterChanged.
                    parameter.OrigExpression = parameter.Expression;
                    if (parameter.Typ != repParam.Typ)
                    {
                        parameter.Typ = repParam.Typ;
                    }
                }
                else
                {
                    // New entries belong to the current report record's
                    // ReportGroupToReportDataI3D, so a later save stores them against this report.
                    ReportDataParameterViewModel parameter = new ReportDataParameterViewModel(_connector,
                                                                                              _connectorDialogs)
                    {
                        EmployeeI3D = 0,
                        ReportGroupToReportDataI3D = _report.ReportData.ReportGroupToReportDataI3D,
                        Name = repParam.Name,
                        Typ = repParam.Typ,
                        Expression = repParam.Expression,
                        OrigExpression = repParam.Expression,
                        Description = repParam.Description
                    };

                    dbParameters.Add(parameter);
                }
            }
        }

        /// <summary>
        /// async void, so callers cannot await it and any exception escapes to the synchronization
        /// context.
        /// </summary>
        private async void FillReportDataParameters(Report report, int reportGroupToReportDataI3D)
        {
            // Rebuilds FRParameters from the server's stored parameters, merged with the
            // parameters defined in the layout. A layout without its own parameters leaves the
            // list empty and HasSelfParameter false, even when the server returned entries. On a
            // failed server call the old list is left unchanged.
            List<ReportDataParameterViewModel> reportOwnParameters = null;
            HasSelfParameter = false;

            if (report.Parameters.Count > 0)
            {
                reportOwnParameters = new List<ReportDataParameterViewModel>();
                HasSelfParameter = true;
                BoolParamValues = new List<string> { "false", "true" };
                foreach (Parameter param in report.Parameters)
                {
                    ReportDataParameterViewModel repParam = new ReportDataParameterViewModel(_connector,
                                                                                            _connectorDialogs);
                    repParam.Name = param.FullName;
                    repParam.Typ = param.DataType.Name;
                    // Double quotes are stripped for editing, but OrigExpression keeps the raw
                    // text; for a quoted expression the two differ until CheckReportDataParams
                    // resets the baseline of a matching stored entry.
                    repParam.Expression = param.Expression.Replace("\"", "");
                    repParam.OrigExpression = param.Expression;
                    reportOwnParameters.Add(repParam);
                }
            }

            // The 0 passed here matches the EmployeeI3D given to parameters created in
            // CheckReportDataParams.
            var result = await _connector.GetReportDataParameters(reportGroupToReportDataI3D, 0);
            if (result.Status == ResultStatus.Failed)
            {
                _connectorDialogs.ShowMessageBox(
                    Resources.LocalizedStrings.SupportLevelManagementViewModel_SaveAsync_Achtung,
                    result.Message,
                    MessageBoxButton.OK);
                return;
            }
            // Cleared only after a successful call, so a failure leaves the earlier list in place.
            FRParameters.Clear();
            foreach (ReportDataParameterDTO repParam in result.Data)
            {
                FRParameters.Add(new ReportDataParameterViewModel(repParam, _connector, _connectorDialogs));
            }
            if (reportOwnParameters != null)
            {
                CheckReportDataParams(FRParameters, reportOwnParameters);
            }
            else
            {
                // Without parameters in the layout, the server's entries just loaded are dropped
                // again.
                FRParameters.Clear();
            }
        }

        /// <summary>
        /// Updates the <see cref="Queries"/>
        /// </summary>
        private void GetQueries()
        {
            // Clears and refills Report.Queries from ReportData.Queries, creating one
            // QueryViewModel per DTO; every view model shares Report so changes register on it.
            Report.Queries.Clear();
            _queries = new ObservableCollection<QueryViewModel>();
            foreach (ReportDataQueryDTO query in ReportData.Queries)
            {
                var queryVM = new QueryViewModel(Report, query, _connector, _connectorDialogs);
                _queries.Add(queryVM);
                _report.Queries.Add(queryVM);
            }

            HasSelectedQuery = _report.Queries.Count > 0;
        }

        /// <summary>
        /// Tests the current selected <see cref="Items.QueryViewModel"/>
        /// </summary>
        private void TestQuery()
        {
            // Nothing to test without a selection; QueryResultWindow gets this view model, so it
            // can run the statement through GetResult.
            if (SelectedQuery is null)
            {
                return;
            }

            var dialog = new QueryResultWindow(this);
            dialog.ShowDialog();
        }

        /// <summary>
        /// Deletes the current selected <see cref="Items.QueryViewModel"/>
        /// </summary>
        /// <returns></returns>
        private async Task DeleteQuery()
        {
            // Asks for confirmation naming the selected query; only a dialog return of 0 goes on
            // to delete it on the server.
            var result = _connectorDialogs.ShowMessageBox(
                Resources.LocalizedStrings.QueryWindow_QueryLöschen,
                string.Format(
                    Resources.LocalizedStrings.QueryWindowViewModel_DeleteQuery_WollenSieDieQuery0WirklichLöschen,
                    SelectedQuery.Name),
                MessageBoxButton.YesNo);

            if (result == 0)
            {
                // Deletion on the server happens first; on failure the local lists are left
                // untouched.
                var delResult = await _connector.ReportEngineDeleteQuery(SelectedQuery.Query.I3D);
                if (delResult.Status == ResultStatus.Failed)
                {
                    _connectorDialogs.ShowMessageBox(
                    Resources.LocalizedStrings.QueryWindow_QueryLöschen,
                    Resources.LocalizedStrings.QueryWindowViewModel_DeleteQuery_FEHLER + delResult.Message,
                    MessageBoxButton.OK);
                    return;
                }

                var delete = SelectedQuery;
                // The selection moves to another query before removal so SelectedQuery never
                // points at a removed item; with a single query it becomes null.
                SelectedQuery = Queries.FirstOrDefault(f => f != delete);
                var queryName = delete.Name;
                // The DTO is located by name, not by reference, in the record's query list; the
                // view model is then removed from Queries.
                _reportData.Queries.Remove(_reportData.Queries.Where(f => f.Name == queryName).FirstOrDefault());
                Queries.Remove(delete);

                RaisePropertyChanged("SelectedQuery");
            }
        }

        /// <summary>
        /// Converts each row of Parameters into a DTO from its "Wert", "Kurz" and "Lang" columns.
        /// The direct string casts make a DBNull cell throw InvalidCastException, which escapes to
        /// the calling print or preview.
        /// </summary>
        private List<ReportGroupParameterDTO> ConvertTableParametersToDTO()
        {
            var result = new List<ReportGroupParameterDTO>();

            foreach (DataRow row in Parameters.Rows)
            {
                var param = new ReportGroupParameterDTO();

                param.Value = (string)row["Wert"];
                param.ShortName = (string)row["Kurz"];
                param.Name = (string)row["Lang"];

                result.Add(param);
            }
            return result;
        }

        /// <summary>
        /// Starts to print the current report
        /// </summary>
        /// <returns></returns>
        private async Task PrintReport()
        {
            // Pending changes must be saved (or the user cancels) before printing, so the server
            // prints the stored state.
            var designPreview = await CanDesignPreview();
            if (!designPreview)
            {
                return;
            }
            // The group's Guid is passed as a string, along with the current parameter values
            // converted to DTOs.
            Result result = await _connectorDialogs.PrepareReportToPrint(_reportData.I3D,
                                                                         Report.ParentGroup.ReportGroup.Guid.ToString(),
                                                                         ConvertTableParametersToDTO(),
                                                                         null);
            if (result.Status != ResultStatus.Successful)
            {
                _connectorDialogs.ShowMessageBox(
                    Resources.LocalizedStrings.MainReportWindow_ReportDrucken,
                    result.Message,
                    MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Opens a dialog to get the name for a new <see cref="Webservices.ReportEngine.ReportDataQueryDTO"/>
        /// and adds it to <see cref="ReportData"/>
        /// </summary>
        private void AddQuery()
        {
            // The validator rejects names that already exist (case-insensitive), so the dialog
            // only returns a unique name.
            var input = new UserInputWindow(
                new UserInputValidator(CanAddQuery),
                Resources.LocalizedStrings.QueryWindowViewModel_AddQuery_NameFürDieAbfrage,
                "",
                "OK",
                "Abbrechen");
            if (!(bool)input.ShowDialog())
            {
                return;
            }

            var query = new ReportDataQueryDTO
            {
                Name = input.UserInput,
                Statement = string.Empty
            };

            // viewModel erstellen und sofort als ausgewählt festlegen
            var queryVM = new QueryViewModel(Report, query, _connector, _connectorDialogs);
            // The view model and its DTO go into both lists, so ReportDesign, which iterates
            // _reportData.Queries, also runs the new empty statement.
            Queries.Add(queryVM);
            _reportData.Queries.Add(query);
            SelectedQuery = queryVM;
        }

        /// <summary>
        /// Validates a query name against the report's queries by comparing lower-cased names:
        /// "Orders" is refused when "orders" exists. With no query collection every name passes.
        /// </summary>
        private Result CanAddQuery(string queryName)
        {
            if (_report.Queries == null)
            {
                return Result.AsSuccess();
            }

            if (_report.Queries.Any(f => f.Name.ToLower() == queryName.ToLower()))
            {
                return Result.AsError();
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Renames the current selected <see cref="Webservices.ReportEngine.ReportDataQueryDTO"/>
        /// </summary>
        private void RenameQuery()
        {
            // RenameQuery reuses CanAddQuery, so the new name is compared against every query, the
            // selected one included.
            var input = new UserInputWindow(
                new UserInputValidator(CanAddQuery),
                Resources.LocalizedStrings.QueryWindowViewModel_RenameQuery_NeuerNameFürDieAbfrage,
                SelectedQuery.Name,
                "OK",
                "Abbrechen");
            if (!(bool)input.ShowDialog())
            {
                return;
            }

            // The rename is done by the query view model; this method only collects the name.
            SelectedQuery.RenameQuery(input.UserInput);
        }

        /// <summary>
        /// Shows a preview of the current report as .pdf
        /// </summary>
        private async Task ReportPreview()
        {
            // Saves or cancels first, then asks the server to render the stored report with the
            // current parameter values.
            var designPreview = await CanDesignPreview();
            if (!designPreview)
            {
                return;
            }
            var result = await _connector.GetReportPdfStream(_report.ReportData.I3D,
                                                             Report.ParentGroup.ReportGroup.Guid,
                                                             ConvertTableParametersToDTO());

            if (result.Status == ResultStatus.Successful)
            {
                // The returned stream is copied to a byte array and shown under the report name.
                _connectorDialogs.OpenPdfModule(ReportData.Name, result.Data.ToArray());
            }
            else
            {
                _connectorDialogs.ShowMessageBox(
                    Resources.LocalizedStrings.SupportLevelManagementViewModel_RemoveSupportLevelAsync_Fehler,
                    result.Message,
                    MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Sends the statement to the server in order to get the queried data
        /// </summary>
        /// <param name="statement">The statement that should be queried</param>
        /// <returns>The result as a <see cref="DataTable"/></returns>
        public async Task<DataTable> GetResult(string statement)
        {
            // Serializes Parameters with its schema so the server can rebuild the typed table,
            // sends it together with the statement, and parses the returned XML into a DataTable.
            // A failed call shows a message and returns null, which callers treat as an abort.
            Parameters.TableName = "tblParams";
            using (StringWriter sw = new StringWriter())
            {
                Parameters.WriteXml(sw, XmlWriteMode.WriteSchema);
                var parString = sw.ToString();

                var result = await _connector.ReportEngineExecuteQuery(statement, parString);
                if (result.Status != ResultStatus.Successful)
                {
                    _connectorDialogs.ShowMessageBox(
                        Resources.LocalizedStrings.QueryWindowViewModel_GetResult_TestQuery,
                        result.Message,
                        MessageBoxButton.OK);
                    return null;
                }

                var tbl = RestoreParametersTable(result.Data);

                return tbl;
            }
        }

        /// <summary>
        /// Opens the desginer for the current selected <see cref="Webservices.ReportEngine.ReportDataDTO"/>
        /// </summary>
        /// <returns></returns>
        private async Task ReportDesign()
        {
            // Requires saved changes, loads the layout from the record, runs every query, adds
            // each result as a table named after its query to a DataSet named after the report,
            // and registers that set as the report's data before opening the designer.
            var designPreview = await CanDesignPreview();
            if (!designPreview)
            {
                return;
            }
            try
            {
                Report report = GetReportFromData(_reportData);
                Parameters.TableName = "tblParams";
                DataSet dataSet = new DataSet();
                dataSet.DataSetName = _reportData.Name;
                using (StringWriter sw = new StringWriter())
                {
                    Parameters.WriteXml(sw, XmlWriteMode.WriteSchema);
                    foreach (ReportDataQueryDTO query in _reportData.Queries)
                    {
                        DataTable dt = await GetResult(query.Statement);
                        if (dt is null)
                        {
                            // GetResult has already shown the error, so design just stops when any
                            // query fails.
                            return;
                        }
                        dt.TableName = query.Name;
                        dataSet.Tables.Add(dt);
                    }
                }
                report.RegisterData(dataSet);
                // The designer opens non-modally, so this method returns while editing goes on;
                // saves come back through DesignerSettings_CustomSaveReport.
                report.Design(false);
            }
            catch (ArgumentException aEx)
            {
                // ArgumentException gets its own message about parsing the queries; every other
                // exception shows the general load error.
                _connectorDialogs.ShowMessageBox(
                    Resources.LocalizedStrings.QueryWindowViewModel_ReportDesign_DesignReport,
                    string.Format(
                        Resources.LocalizedStrings.QueryWindowViewModel_ReportDesign_Beim_Parsen_der_Queries_ist_ein_Fehler_aufgetreten__Dieser_tritt_üblicherweise_durch_selektierte_GUID_s_und_der_dazugehörigen__NET_Inkompatibilität_0__1_,
                        Environment.NewLine,
                        aEx.Message),
                    MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                _connectorDialogs.ShowMessageBox(
                    Resources.LocalizedStrings.QueryWindowViewModel_ReportDesign_DesignReport,
                    string.Format(
                        Resources.LocalizedStrings.QueryWindowViewModel_ReportDesign_FehlerBeimLadenVonBVLDaten01,
                        Environment.NewLine, ex.Message),
                    MessageBoxButton.OK);
            }
        }

        private void ResreshReportDataQueries()
        {
            _reportData.Queries.Clear();
            foreach (QueryViewModel qry in _report.Queries)
            {
                var query = new ReportDataQueryDTO
                {
                    Statement = qry.Query.Statement
                };

                _reportData.Queries.Add(query);
            }
        }

        /// <summary>
        /// Returns true when nothing is pending or after saving. With changes on the report or in
        /// the parameter expressions, the user is asked; a dialog return of 1 cancels the calling
        /// action without saving.
        /// </summary>
        private async Task<bool> CanDesignPreview()
        {
            if (_report.HasUnsavedChanges || FrParameterChanged())
            {
                var result = _connectorDialogs.ShowMessageBox(
                    Resources.LocalizedStrings.QueryWindowViewModel_CanDesignPreview_ReportSpeichern,
                    Resources.LocalizedStrings.QueryWindowViewModel_CanDesignPreview_DerReportHatUngespeicherteÄnderungenDieErstGespeichertWerdenMüssenWollenSieSpeichern,
                    MessageBoxButton.YesNo);
                if (result == 1)
                {
                    return false;
                }
                await SaveReport();
            }
            return true;
        }

        /// <summary>
        /// Resets the changes in the current <see cref="Webservices.ReportEngine.ReportDataDTO"/>
        /// </summary>
        private void ResetReport()
        {
            // Reverts the report, then restores each parameter expression to its baseline when the
            // layout has its own parameters.
            Report.ResetChanges();
            if (HasSelfParameter)
            {
                foreach (ReportDataParameterViewModel param in FRParameters)
                {
                    param.Expression = param.OrigExpression;
                }
            }
            // The getter re-reads Report.HasUnsavedChanges, so this assignment only raises the
            // change notification.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Saves all parameters in one call through a fresh view model; only on success do the
        /// baselines move up, so after a failure the parameters still count as changed.
        /// </summary>
        private async Task SaveFRParameter()
        {
            var repParams = new ReportDataParameterViewModel(_connector, _connectorDialogs);
            bool result = await repParams.SaveReportDataParameters(FRParameters.ToList());
            if (result)
            {
                foreach (ReportDataParameterViewModel par in FRParameters)
                {
                    par.OrigExpression = par.Expression;
                }
            }
        }

        /// <summary>
        /// Reports a change when any parameter's Expression differs from OrigExpression, and only
        /// when the layout has its own parameters.
        /// </summary>
        private bool FrParameterChanged()
        {
            if (HasSelfParameter)
            {
                foreach (ReportDataParameterViewModel param in FRParameters)
                {
                    if (param.Expression != param.OrigExpression)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Saves the current selected <see cref="Webservices.ReportEngine.ReportDataDTO"/>
        /// </summary>
        /// <returns></returns>
        private async Task SaveReport()
        {
            // Commits report edits, saves changed parameter expressions, then clears the
            // print-settings and default flags whether or not anything was saved.
            if (HasUnsavedChanges)
            {
                _report.CommitChanges();
            }
            if (FrParameterChanged())
            {
                await SaveFRParameter();
            }
            _report.PrintSettings.Changed = false;
            _report.DefaultChanged = false;
        }

        public ICommand cmdSaveReportParametrs { get; }
        /// <summary>
        /// Stores the current group parameter table through the report view model.
        /// </summary>
        private async Task SaveReportParametrs()
        {
            await _report.SaveParameters(Parameters);
        }

        /// <summary>
        /// Saves the designed report into the given <see cref="Webservices.ReportEngine.ReportDataDTO"/>
        /// </summary>
        /// <returns></returns>
        private async Task<Result> SaveReport(ReportDataDTO oldReportData, Report newReport)
        {
            // Uploads the designer's layout only when its Tag, set in GetReportFromData, converts
            // to the record's I3D; example: Tag "42" with I3D 42 saves, anything else returns
            // success without writing. After a successful update the parameters are reloaded from
            // the new layout and ReportBase64 is refreshed.
            if (Convert.ToInt32(newReport.ReportInfo.Tag) == oldReportData.I3D)
            {
                var result = await _connector.UpdateFastreport(oldReportData, newReport.SaveToString());
                if (result.Status == ResultStatus.Failed)
                {
                    return Result.AsError(result.Message);
                }
                else
                {
                    FillReportDataParameters(newReport, _reportData.ReportGroupToReportDataI3D);
                    oldReportData.ReportBase64 = newReport.SaveToStringBase64();

                    return Result.AsSuccess();
                }
            }

            return Result.AsSuccess(); ;
        }

        /// <summary>
        /// Used before closing: while the designer has raised its open-dialog event and has not
        /// closed yet, closing is refused with a message.
        /// </summary>
        public bool CheckReport()
        {
            if (!_canReportDesign)
            {
                _connectorDialogs.ShowMessageBox(
                    Resources.LocalizedStrings.QueryWindowViewModel_CheckReport_QueryfensterSchließen,
                    Resources.LocalizedStrings.QueryWindowViewModel_CheckReport_SchliessenSieBitteDasReportFenster,
                    MessageBoxButton.OK);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Event that is handled when the custom save report event is called
        /// </summary>
        private async void DesignerSettings_CustomSaveReport(object sender, OpenSaveReportEventArgs e)
        {
            // Async void event handler: the designer does not wait for the upload, and a failure
            // is only reported by message box.
            var result = await SaveReport(ReportData, e.Report);
            if (result.Status == ResultStatus.Failed)
            {
                _connectorDialogs.ShowMessageBox(
                    Resources.LocalizedStrings.QueryWindowViewModel_DesignerSettings_CustomSaveReport_FastreportSpeichern,
                    string.Format(
                        Resources.LocalizedStrings.QueryWindowViewModel_DesignerSettings_CustomSaveReport_ReportWurdeNichtGepeichert01,
                        Environment.NewLine, result.Message));
            }
        }

        /// <summary>
        /// Event that is handled when the custom open dialog event is called
        /// </summary>
        private void DesignerSettings_CustomOpenDialog(object sender, OpenSaveDialogEventArgs e)
        {
            // Opening another file in the designer is always cancelled, and design stays disabled
            // until DesignerClosed fires.
            _canReportDesign = false;

            e.Cancel = true;
        }

        private void DesignerSettings_CustomCloseDialog(object sender, EventArgs e)
        {
            _canReportDesign = true;
        }

        public bool CanReportDesign() => _canReportDesign;

        /// <summary>
        /// Event that is handled when the custom save dialog event is called
        /// </summary>
        private void DesignerSettings_CustomSaveDialog(object sender, OpenSaveDialogEventArgs e)
        {
            // Clears the file name the designer proposes for saving; saving to this window's
            // record goes through CustomSaveReport instead.
            e.FileName = null;
        }

        public bool CancelClose { get; set; }

        /// <summary>
        /// Commits the base view model's state first, then the report's.
        /// </summary>
        internal override void CommitChanges()
        {
            base.CommitChanges();
            Report.CommitChanges();
        }

        /// <summary>
        /// Resets in the same order as CommitChanges: base first, then the report.
        /// </summary>
        internal override void ResetChanges()
        {
            base.ResetChanges();
            Report.ResetChanges();
        }
    }
}
