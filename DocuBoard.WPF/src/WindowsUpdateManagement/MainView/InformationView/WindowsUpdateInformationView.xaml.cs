using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.InformationView
{
    /// <summary>
    /// Interaktionslogik für WindowsUpdateInformationView.xaml
    /// </summary>
    public partial class WindowsUpdateInformationView : UserControl, IHaveRibbonToMerge
    {
        /// <summary>
        /// default ctor
        /// </summary>
        public WindowsUpdateInformationView()
        {
            // Ribbon has no setter and is never assigned in this class, so it always holds its
            // default value.
            InitializeComponent();
        }

        /// <summary>
        /// ribbon to merge
        /// </summary>
        public RibbonControl Ribbon { get; }
    }
}
