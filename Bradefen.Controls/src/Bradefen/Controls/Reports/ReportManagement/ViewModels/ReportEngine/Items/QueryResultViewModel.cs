/*
 * Runs a query's statement through the parent query window and shows the resulting table with a
 * default row selected. The object listens to its own PropertyChanged, so each change of Query or
 * Parameters calls QueryResult. QueryResult needs both to be non-null, fetches the table from
 * QueryWindowViewModel.GetResult and selects its first row. Dispose releases the result table.
 */
using TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine;
using DevExpress.Mvvm;
using System;
using System.ComponentModel;
using System.Data;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items {
    public class QueryResultViewModel : BindableBase, IDisposable {
        private QueryWindowViewModel _parent;

		private DataRowView _selectedResult;
        private DataTable _result;
        private DataTable _parameters;

        private QueryViewModel _query;

		private double _width;

        /// <summary>
        /// On a new object, Parameters is still null when Query is set, so only the Parameters
        /// assignment actually runs the query.
        /// </summary>
        public QueryResultViewModel(QueryWindowViewModel parent) : this() {
            _parent = parent;
            Query = parent.SelectedQuery;
			Parameters = parent.Parameters;
        }

        public QueryResultViewModel() {
			PropertyChanged += QueryResultViewModel_PropertyChanged;
        }


		public QueryViewModel Query {
            get {
                return _query;
            }
            set {
                SetProperty(ref _query, value);
            }
        }


		public DataTable Parameters {
            get {
                return _parameters;
            }
            set {
                SetProperty(ref _parameters, value);
            }
        }

        public DataTable Result {
            get { return _result; }
            set {
                SetProperty(ref _result, value);
            }
        }

        public DataRowView SelectedResult {
            get { return _selectedResult; }
            set {
                SetProperty(ref _selectedResult, value);
            }
        }

        async private System.Threading.Tasks.Task QueryResult() {
            if (Query == null) { return; }
            if (Parameters == null) { return; }

            Result = await _parent.GetResult(Query.Statement);
            SelectedResult = GetDefaultSelectedResult();
        }

        /// <summary>
        /// Gives the first row of the table's default view, or null when there is no table or it
        /// has no rows.
        /// </summary>
        private DataRowView GetDefaultSelectedResult() {
            if (Result != null && Result.Rows.Count > 0) { return Result.DefaultView[0]; }
            return null;
        }

        /// <summary>
        /// As an async void handler, the query completes after the setter has returned, so Result
        /// and SelectedResult update later.
        /// </summary>
        async private void QueryResultViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "Query" || e.PropertyName == "Parameters") {
                await QueryResult();
            }
        }

        async private void ParentResultViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "SelectedResult") {
                await QueryResult();
            }
        }

		public double MaxWidth {
            get {
                return _width;
            }
            set {
                SetProperty(ref _width, value);
            }
        }
        public void Dispose() {
            Result?.Dispose();
            Result = null;
            System.GC.Collect();
        }
    }
}
