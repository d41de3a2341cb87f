/*
 * Code-behind for a user control whose constructor only loads its XAML-defined layout.
 */
using System.Windows.Controls;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.ReportPreview.EnterReportName
{
    /// <summary>
    /// Interaktionslogik für EnterReportNameView.xaml
    /// </summary>
    public partial class EnterReportNameView : UserControl
    {
        public EnterReportNameView()
        {
            InitializeComponent();
        }
    }
}
