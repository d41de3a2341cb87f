/*
 * Code-behind for the WinGet catalog view, which only loads its markup, plus a small item that
 * pairs a search filter value with the text shown for it.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PackageManagement.WinGetPackageManagement
{
    public class SearchFilterItem
    {
        public WinGetCatalogViewModel.SearchFilter Filter { get; set; }
        public string DisplayName { get; set; }
    }

    public partial class WinGetCatalogView : UserControl
    {
        public WinGetCatalogView()
        {
            InitializeComponent();
        }
    }
}
