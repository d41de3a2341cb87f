/*
 * Code-behind for a WPF user control that builds its XAML-defined visual tree and exposes the
 * control's data context as a typed view model for callers.
 */
#pragma warning disable CS1591
#pragma warning disable IDE0005
using System.Windows;
using System.Windows.Controls;
using DevExpress.Pdf.ContentGeneration;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;

namespace Bradefen.Controls.TaskManagement.Views
{
    /// <summary>
    /// Interaction logic for NotExecutedTasksDialogView.xaml
    /// </summary>
    public partial class NotExecutedTasksDialogView : UserControl
    {
        public NotExecutedTasksDialogViewModel ViewModel
        {
            get
            {

                // The as cast yields null when DataContext is unset or holds another type, so
                // callers must check ViewModel for null before using it.
                return DataContext as NotExecutedTasksDialogViewModel;
            }
        }

        public NotExecutedTasksDialogView()
        {
            InitializeComponent();
        }
    }
}
