using TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine
{
    /// <summary>
    /// Screen state for the query result window: the list of result views and the window width,
    /// both raised through BindableBase so bound views refresh on change.
    /// </summary>
    public class QueryResultWindowViewModel : DevExpress.Mvvm.BindableBase
    {
        private ObservableCollection<QueryResultViewModel> _queries;        

        private double _width;


        /// <summary>
        /// Creates the view model and loads the query result for the given query window
        /// </summary>
        public QueryResultWindowViewModel(QueryWindowViewModel parent) : this()
        {
            LoadQueries(parent);
        }

        public QueryResultWindowViewModel()
        {
            // The chained constructor runs first, so the collection exists before LoadQueries adds
            // to it.
            Queries = new ObservableCollection<QueryResultViewModel>();
        }

        /// <summary>
        /// This method will add the query result for the given query window
        /// </summary>
        private void LoadQueries(QueryWindowViewModel parent)
        {
            Queries.Add(new QueryResultViewModel(parent));
       }

        /// <summary>
        /// This method will get the ViewModel for the current query
        /// </summary>
        /// <param name="query">The query to look for</param>
        /// <param name="parent">The report</param>
        /// <returns>The query view model</returns>
        private QueryViewModel GetCurrentQueryViewModel(ReportDataQueryDTO query, ReportViewModel parent)
        {
            // First throws InvalidOperationException when no query in the report matches; matching
            // uses ==, so a different instance with equal content is not found unless the type
            // overloads equality.
            return parent.Queries.First(f => f.Query == query);
        }


        /// <summary>
        /// Gets or sets the queries
        /// </summary>
        public ObservableCollection<QueryResultViewModel> Queries
        {
            get { return _queries; }
            // SetProperty raises PropertyChanged only when the new collection differs from the
            // current one.
            set { SetProperty(ref _queries, value, nameof(Queries)); }
        }

        public double Width
        {
            get { return _width; }
            set
            {
                SetProperty(ref _width, value, nameof(Width));
            }
        }

    }
}
