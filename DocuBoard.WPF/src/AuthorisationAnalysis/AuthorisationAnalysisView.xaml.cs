/*
 * Code-behind for a user control: the constructor loads its XAML, and Ribbon hands out the
 * XAML-defined RibbonControl to callers using IHaveRibbonToMerge.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis
{
    /// <summary>
    /// Interaction logic for AuthorisationAnalysisView.xaml
    /// </summary>
    public partial class AuthorisationAnalysisView : UserControl, IHaveRibbonToMerge
    {
        public AuthorisationAnalysisView()
        {
            InitializeComponent();
        }

        public RibbonControl Ribbon => RibbonControl;
    }
}
