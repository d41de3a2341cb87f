using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Controls.Resources;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Interfaces.BL;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ReportEngine;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items
{
    /// <summary>
    /// Tree node for a report of a group: its data and queries, whether it is the group's default
    /// report for printing, mail or fax, and the print settings of the selected user.
    /// </summary>
    public class ReportViewModel : TreeItemViewModel
    {
        /// <summary>
        /// A user (ID, 0 for all users) and its display name, as offered for per-user print settings.
        /// </summary>
        public class IntStringList
        {
            public int ID { get; set; }

            public string Value { get; set; }
        }

        private bool _isDefaultPrint;
        private bool _isDefaultMail;
        private bool _isDefaultFax;
        private bool _defaultChanged;
        private bool _isSettingsEnabled = true;
        private bool _isPageSettingsEnabled = true;
        private bool _isPrinterSelected;
        private PrintSettingsViewModel _printSettings;
        private ReportViewModel _duplicate;
        private List<IntStringList> _users = new List<IntStringList>();
        private IntStringList _userToPrintSetting;

        public ReportDataDTO ReportData => _entity as ReportDataDTO;

        public int I3D => ReportData.I3D;

        public ObservableCollection<QueryViewModel> Queries { get; } = new ObservableCollection<QueryViewModel>();

        public bool IsDefaultPrint
        {
            get => _isDefaultPrint;
            set { if (SetProperty(ref _isDefaultPrint, value, () => IsDefaultPrint)) DefaultChanged = true; }
        }

        public bool IsDefaultMail
        {
            get => _isDefaultMail;
            set { if (SetProperty(ref _isDefaultMail, value, () => IsDefaultMail)) DefaultChanged = true; }
        }

        public bool IsDefaultFax
        {
            get => _isDefaultFax;
            set { if (SetProperty(ref _isDefaultFax, value, () => IsDefaultFax)) DefaultChanged = true; }
        }

        /// <summary>
        /// Set when a default flag was changed and not yet saved to the group.
        /// </summary>
        public bool DefaultChanged
        {
            get => _defaultChanged;
            set => SetProperty(ref _defaultChanged, value, () => DefaultChanged);
        }

        public bool IsSettingsEnabled
        {
            get => _isSettingsEnabled;
            set => SetProperty(ref _isSettingsEnabled, value, () => IsSettingsEnabled);
        }

        public bool IsPageSettingsEnabled
        {
            get => _isPageSettingsEnabled;
            set => SetProperty(ref _isPageSettingsEnabled, value, () => IsPageSettingsEnabled);
        }

        public bool IsPrinterSelected
        {
            get => _isPrinterSelected;
            set => SetProperty(ref _isPrinterSelected, value, () => IsPrinterSelected);
        }

        /// <summary>
        /// The print settings of this report; created with default settings on first read.
        /// </summary>
        public PrintSettingsViewModel PrintSettings
        {
            get => _printSettings ?? (_printSettings = new PrintSettingsViewModel(null, this, _connector, _connectorDialogs));
            set => SetProperty(ref _printSettings, value, () => PrintSettings);
        }

        /// <summary>
        /// The other reports of the same group, any of which the print settings may name as duplicate.
        /// </summary>
        public IEnumerable<ReportViewModel> Duplicates => ParentGroup?.Reports.Where(report => report != this) ?? Enumerable.Empty<ReportViewModel>();

        public ReportViewModel Duplicate
        {
            get => _duplicate;
            set => SetProperty(ref _duplicate, value, () => Duplicate);
        }

        public List<IntStringList> Users
        {
            get => _users;
            private set => SetProperty(ref _users, value, () => Users);
        }

        /// <summary>
        /// The user whose print settings are shown; ID 0 stands for the settings of all users.
        /// </summary>
        public IntStringList UserToPrintSetting
        {
            get => _userToPrintSetting ?? (_userToPrintSetting = new IntStringList { ID = 0, Value = LocalizedStrings.ReportViewModel_SetPrintSettingsList_AlleUserGlobal });
            set => SetProperty(ref _userToPrintSetting, value, () => UserToPrintSetting);
        }

        public ReportViewModel(ReportDataDTO report, GroupViewModel parent, IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs)
            : base(report, parent, connector, connectorDialogs)
        {
            SetOrigDefault(parent?.ReportGroup);
        }

        /// <summary>
        /// Takes the default flags from the group again and forgets unsaved changes to them.
        /// </summary>
        public void SetOrigDefault(ReportGroupDTO group)
        {
            _isDefaultPrint = group?.DefaultPrintReport != null && group.DefaultPrintReport.I3D == ReportData.I3D;
            _isDefaultMail = group?.DefaultMailReport != null && group.DefaultMailReport.I3D == ReportData.I3D;
            _isDefaultFax = group?.DefaultFaxReport != null && group.DefaultFaxReport.I3D == ReportData.I3D;
            RaisePropertyChanged(nameof(IsDefaultPrint));
            RaisePropertyChanged(nameof(IsDefaultMail));
            RaisePropertyChanged(nameof(IsDefaultFax));
            DefaultChanged = false;
        }

        public void AssignUserList(List<IntStringList> users)
        {
            Users = users ?? new List<IntStringList>();
            if (_userToPrintSetting != null && Users.All(user => user.ID != _userToPrintSetting.ID))
                UserToPrintSetting = null;
        }

        /// <summary>
        /// After the settings were deleted on the server, the report shows default settings again.
        /// </summary>
        public void PrintSettingRemove()
        {
            PrintSettings = new PrintSettingsViewModel(null, this, _connector, _connectorDialogs);
        }

        public void UpdateDisplay(bool withImage)
        {
            RaisePropertyChanged(nameof(Name));
            RaisePropertyChanged(nameof(IsActive));
            if (withImage)
                RaisePropertyChanged(nameof(Image));
        }

        /// <summary>
        /// Saves the FastReport parameters of this report in the group, one per row of the table
        /// (columns Name, Typ, Expression, Description where present).
        /// </summary>
        public async Task<Result> SaveParameters(DataTable parameters)
        {
            var parameterDTOs = new List<ReportDataParameterDTO>();
            foreach (DataRow row in parameters?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
            {
                parameterDTOs.Add(new ReportDataParameterDTO
                {
                    ReportGroupToReportDataI3D = ReportData.ReportGroupToReportDataI3D,
                    Name = Column(row, "Name"),
                    Typ = Column(row, "Typ"),
                    Expression = Column(row, "Expression"),
                    Description = Column(row, "Description")
                });
            }

            return await _connector.SaveFastreportParameters(parameterDTOs);
        }

        private static string Column(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column]?.ToString() : null;
        }

        public override ReportDataDTO GetReportData()
        {
            return ReportData;
        }
    }
}
