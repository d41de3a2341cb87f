/*
 * Wraps one report data parameter as a bindable view model and saves lists of such parameters.
 * Values are copied in from a ReportDataParameterDTO when the object is built and copied back into
 * new DTOs when saving. The connector and dialog service passed to the constructor are used only
 * by the save method: the connector sends the DTO list and the dialog service reports an error
 * result. OrigExpression holds the expression as first loaded so it can be compared with later
 * edits.
 */
using TaldaLia.Bradefen.WebServices.Entities.ReportEngine;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Controls.Resources;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows;
using DevExpress.Mvvm;
using System.Collections.Generic;


namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items
{
    public class ReportDataParameterViewModel : ViewModelBase
    {
        #region Properties

        /// <summary>
        /// Assigned only in the constructor and used by SaveReportDataParameters for the save call
        /// and its error message.
        /// </summary>
        public readonly IReportManagementConnector _connector;
        public readonly IReportManagementConnectorDialogs _connectorDialogs;

        // Needed to check whether the expression was changed or not in the gui
        public string OrigExpression { get; set; }

        /// <summary>
        /// A plain auto-property, so unlike the properties below it raises no PropertyChanged when
        /// it changes.
        /// </summary>
        public int I3D { get; set; }

        private int _reportGroupToReportDataI3D;
        public int ReportGroupToReportDataI3D
        {
            get => _reportGroupToReportDataI3D;
            set
            {
                // DevExpress SetProperty stores the value and raises PropertyChanged only when the
                // new value differs from the old one, so assigning the same value again does not
                // notify bindings.
                SetProperty(ref _reportGroupToReportDataI3D, value, nameof(ReportGroupToReportDataI3D));
            }
        }

        private int _employeeI3D;
        public int EmployeeI3D
        {
            get => _employeeI3D;
            set
            {
                SetProperty(ref _employeeI3D, value, nameof(EmployeeI3D));
            }
        }

        private string _name;
        public string Name
        {
            get => _name;
            set
            {
                SetProperty(ref _name, value, nameof(Name));
            }
        }

        private string _typ;
        public string Typ
        {
            get => _typ;
            set
            {
                SetProperty(ref _typ, value, nameof(Typ));
            }
        }

        private string _description;
        public string Description
        {
            get => _description;
            set
            {
                SetProperty(ref _description, value, nameof(Description));
            }
        }

        private string _expression;
        public string Expression
        {
            get => _expression;
            set
            {
                SetProperty(ref _expression, value, nameof(Expression));
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Chains to the connector constructor first, so the services are set before the DTO values
        /// are copied.
        /// </summary>
        public ReportDataParameterViewModel(ReportDataParameterDTO parameterDTO, IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs) : this(connector, connectorDialogs)
        {
            this.I3D = parameterDTO.I3D;
            this.ReportGroupToReportDataI3D = parameterDTO.ReportGroupToReportDataI3D;
            this.Name = parameterDTO.Name;
            this.Typ = parameterDTO.Typ;
            this.Expression = parameterDTO.Expression;
            this.Description = parameterDTO.Description;
            // Taken after Expression has been assigned, so the baseline is the loaded value and
            // any later difference from Expression means it was changed after loading.
            this.OrigExpression = this.Expression;
        }

        public ReportDataParameterViewModel(IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs)
        {
            _connector = connector;
            _connectorDialogs = connectorDialogs;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Converts each item, in list order, into a new DTO and sends the whole list in one call
        /// through this instance's connector, not the items' own connectors. An empty list sends an
        /// empty list. Exceptions thrown by the connector are not caught here.
        /// </summary>
        public async Task<bool> SaveReportDataParameters(List<ReportDataParameterViewModel> dataParameters)
        {
            List<ReportDataParameterDTO> dtos = new List<ReportDataParameterDTO>();
            foreach(ReportDataParameterViewModel vm in dataParameters)
            {
                ReportDataParameterDTO parameterDTO = new ReportDataParameterDTO();

                parameterDTO.I3D = vm.I3D;
                parameterDTO.ReportGroupToReportDataI3D = vm.ReportGroupToReportDataI3D;
                parameterDTO.Name = vm.Name;
                parameterDTO.Typ = vm.Typ;
                parameterDTO.Expression = vm.Expression;
                parameterDTO.Description = vm.Description;

                dtos.Add(parameterDTO);
            }

            var result = await _connector.SaveFastreportParameters(dtos);
            // Only ERROR counts as failure: a message box shows the returned message and the
            // method returns false. Any other status returns true.
            if (result.Status == Bradefen.Interfaces.BL.ResultStatus.ERROR)
            {
                this._connectorDialogs.ShowMessageBox(LocalizedStrings.ReportDataParameterViewModel_SaveReportDataParameters_FastreportparameterGespeichert, result.Message, MessageBoxButton.OK);
                return false;
            }
            else
                return true;
        }


        #endregion

    }
}
