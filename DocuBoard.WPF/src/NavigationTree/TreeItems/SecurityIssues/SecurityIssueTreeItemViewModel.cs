using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SecurityIssues
{
    /// <summary>
    /// Represents a security issue tree item.
    /// </summary>
    public class SecurityIssueTreeItemViewModel : TreeItemViewModel
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityIssueTreeItemViewModel" /> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        public SecurityIssueTreeItemViewModel(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            this.Image = new BitmapImage(ResourceLinks.Report);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the displaytext.
        /// </summary>
        public override string DisplayText
        {
            // Issue must be set through Initialize before the label is read, since Description is
            // taken from it directly.
            get { return this.Issue.Description; }
        }

        /// <summary>
        /// Gets or sets the issue.
        /// </summary>
        public AssetManagementSecurityIssueDTO Issue { get; set; }

        /// <summary>
        /// Gets the data.
        /// </summary>
        public override IList<object> Data
        {
            get
            {
                // A fresh one-element list is built on every read, so the grid shows only this
                // issue as one row.
                return List();
            }
        }

         /// <summary>
        /// Gets the columns.
        /// </summary>
        /// <value>The column definitions; <c>null</c> for default columns.</value>
        public override DisplayColumn[] Columns
        {
            get
            {
                // The column matches the parent's Description column so both grids look the same.
                return new DisplayColumn[1]
                {
                    new DisplayColumn(LocalizedStrings.DeviceTypeSecurityIssueTreeItemViewModel_FehlerBeschreibung, "Description", null, false, null, null, default(int?), 850)
                };
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Initializes the view model.
        /// </summary>
        /// <param name="issue">The issue.</param>
        public void Initialize(AssetManagementSecurityIssueDTO issue)
        {
            this.Issue = issue;
        }

        /// <summary>
        /// Wraps the single issue for the grid, which expects a list of rows.
        /// </summary>
        private List<object> List()
        {
            return new List<object>
            {
                this.Issue
            };
        }

        #endregion Methods
    }
}
