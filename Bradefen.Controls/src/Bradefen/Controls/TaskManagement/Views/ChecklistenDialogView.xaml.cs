/*
 * Code-behind for a WPF user control whose constructor does nothing but build the visual tree
 * declared in its XAML.
 */
#pragma warning disable CS1591
#pragma warning disable IDE0005
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core.ConditionalFormatting;
using DevExpress.Xpf.Grid;

namespace Bradefen.Controls.TaskManagement.Views
{
    /// <summary>
    /// Interaction logic for ChecklistenDialogView.xaml
    /// </summary>
    public partial class ChecklistenDialogView : UserControl
    {
        public ChecklistenDialogView()
        {
            // Loads the matching XAML so the elements named there exist once the constructor
            // returns.
            InitializeComponent();
        }
    }
}
