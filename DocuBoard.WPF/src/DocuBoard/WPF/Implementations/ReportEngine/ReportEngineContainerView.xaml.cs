/*
 * Code-behind for the report engine container view; the constructor only calls
 * InitializeComponent, so the UI is built from the XAML markup.
 */
using DevExpress.Utils;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Ribbon;
using Zenvirix.Controls;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Implementations.ReportEngine
{
    /// <summary>
    /// Interaction logic for ReportEngineContainerView.xaml.
    /// </summary>
    public partial class ReportEngineContainerView : UserControl
    {
        public ReportEngineContainerView()
        {
            InitializeComponent();
        }
    }
}
