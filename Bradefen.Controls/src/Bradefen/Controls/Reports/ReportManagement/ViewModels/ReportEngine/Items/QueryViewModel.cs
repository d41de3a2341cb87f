/*
 * Wraps one stored report query for editing. Name and Statement are read lazily from the
 * ReportDataQueryDTO and edited in private fields. HasUnsavedChanges compares those fields with
 * the DTO, and ResetChanges copies the DTO back into them. CommitChanges copies the fields into
 * the DTO and saves it to the server through the connector under the parent report's I3D.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Controls.Resources;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items
{
    public class QueryViewModel : BaseReportViewModel
    {
        private string _name;
        private string _statement;
        private QueryViewModel _superQueryModel;

        public ReportDataQueryDTO Query { get; set; }

        public ReportViewModel ParentReport { get; set; }

        public QueryViewModel(ReportViewModel parent, ReportDataQueryDTO query, IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs)
            : base(connector, connectorDialogs)
        {
            Query = query;
            ParentReport = parent;
        }

        /// <summary>
        /// An Error status shows the server message; a query whose I3D is 0 takes result.Data as
        /// its id.
        /// </summary>
        private async Task Save()
        {
            Cursor.Current = Cursors.WaitCursor;

            var result = await _connector.ReportEngineSaveQuery(Query, ParentReport.ReportData.I3D);
            if(result.Status == ResultStatus.Error)
            {
                _connectorDialogs.ShowMessageBox(LocalizedStrings.QueryViewModel_Save_SpeichereQuery, result.Message, new string[] { LocalizedStrings.Ok });
            }
            if(Query.I3D == 0)
            {
                Query.I3D = result.Data;
            }

            Cursor.Current = Cursors.Default;
        }

        public override bool HasUnsavedChanges
        {
            get
            {
                return base.HasUnsavedChanges || Query.Name != Name || Query.Statement != Statement;
            }
        }

        public string Name
        {
            get
            {
                // A null field falls back to the DTO, so setting Name to null shows the stored
                // name again.
                if(_name == null)
                    _name = Query.Name;
                return _name;
            }
            private set
            {
                SetProperty(ref _name, value);
            }
        }

        public string Statement
        {
            get
            {

                if(_statement == null)
                    _statement = Query.Statement;
                return _statement;
            }
            set
            {
                SetProperty(ref _statement, value);
            }
        }

        public QueryViewModel SuperQueryModel
        {
            get
            {
                // Resolved lazily by matching the DTO's super query I3D among the parent report's
                // queries, and stays null when none matches.
                if(_superQueryModel == null && Query != null && Query.SuperQuery != null)
                {
                    _superQueryModel = ParentReport.Queries.Where(f => f.Query.I3D == Query.SuperQuery.I3D).FirstOrDefault();
                }
                return _superQueryModel;
            }
            set
            {
                // Changing the super query rewrites the DTO link and commits, which saves the
                // whole query.
                if(_superQueryModel != value)
                {
                    SetProperty(ref _superQueryModel, value);
                    Query.SuperQuery = value != null ? value.Query : null;
                    CommitChanges();
                }
            }
        }

        /// <summary>
        /// Sets the name to a new string
        /// </summary>
        /// <param name="newName">the new name</param>
        public void RenameQuery(string newName)
        {
            // Changes only the view-model field; HasUnsavedChanges reports the difference until
            // CommitChanges writes it to the DTO and server.
            Name = newName;
        }

        internal override void ResetChanges()
        {
            base.ResetChanges();
            Name = Query.Name;
            Statement = Query.Statement;
        }

        /// <summary>
        /// Because this is async void, callers return before the save has finished.
        /// </summary>
        internal async override void CommitChanges()
        {
            base.CommitChanges();
            Query.Name = Name;
            Query.Statement = Statement;

            await Save();
        }
    }
}
