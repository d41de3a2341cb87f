/*
 * Code-behind for a XAML resource dictionary that loads its markup and exposes two cell styles
 * looked up by key and cast to Style.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    public partial class ActiveDirectoryStyles : ResourceDictionary
    {
        public ActiveDirectoryStyles()
        {
            InitializeComponent();
        }
        public Style UserCellStyle => (Style)this["UserCellStyle"];
        public Style ComputerCellStyle => (Style)this["ComputerCellStyle"];
    }
}
