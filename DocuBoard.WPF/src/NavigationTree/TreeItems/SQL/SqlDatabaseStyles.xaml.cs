/*
 * Code-behind for a resource dictionary that exposes its "cellStyle" entry as a typed Style.
 */
using System.Windows;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SQL
{
    public partial class SqlDatabaseStyles : ResourceDictionary
    {
        public SqlDatabaseStyles()
        {
            InitializeComponent();
        }

        public Style CellStyle => (Style)this["cellStyle"];
    }
}
